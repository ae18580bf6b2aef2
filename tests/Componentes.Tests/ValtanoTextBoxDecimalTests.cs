/*
 * Checks how valtanoTextBoxDecimal formats its text in the Moeda, Porcentagem and Numero styles
 * when the field is left, rounding to CasaDecimal places. Symbols are removed again when the field
 * is entered, bad text shows an error, and an empty box reads as 0.
 */
using System.Windows.Forms;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoTextBoxDecimalTests
    {
        [Fact]
        public void SaindoDoCampo_FormataComoMoedaEToDecimalLeOValor()
        {
            var erro = new ErrorProvider();
            var valor = new valtanoTextBoxDecimal { ErroProvider = erro, TipoFormatacao = TipoFormatacaoType.Moeda, CasaDecimal = 2 };
            using (var form = Tela.Colocar(valor))
            {
                // A comma is the decimal separator, so 1234,5 is read as 1234.5 and shown with a
                // thousands dot and two places.
                valor.Text = "1234,5";
                form.ValidateChildren();
                Assert.Equal("R$ 1.234,50", valor.Text);
                Assert.Equal(1234.5m, valor.toDecimal());
            }
        }

        [Fact]
        public void PorcentagemENumeroComCasas_EntrarTiraOsSimbolos_CaractereInvalido_VazioDaZero()
        {
            var erro = new ErrorProvider();
            var numero = new valtanoTextBoxDecimal { ErroProvider = erro, TipoFormatacao = TipoFormatacaoType.Numero, CasaDecimal = 3 };
            var taxa = new valtanoTextBoxDecimal { ErroProvider = erro, TipoFormatacao = TipoFormatacaoType.Porcentagem, CasaDecimal = 1 };
            using (var form = Tela.Colocar(numero, taxa))
            {
                // With 3 places, 3,14159 rounds to 3,142; with 1 place, 15 becomes 15,0%.
                numero.Text = "3,14159";
                taxa.Text = "15";
                form.ValidateChildren();
                Assert.Equal("3,142", numero.Text);
                Assert.Equal("15,0%", taxa.Text);

                // Moving the focus into taxa removes the % so the number can be edited.
                numero.Focus();
                taxa.Focus();
                Assert.Equal("15,0", taxa.Text);

                numero.Text = "12a";
                form.ValidateChildren();
                Assert.Equal("Valor inválido.", erro.GetError(numero));

                // A second comma makes the text invalid, just as a letter does.
                numero.Text = "1,2,3";
                form.ValidateChildren();
                Assert.Equal("Valor inválido.", erro.GetError(numero));

                Assert.Equal(0m, new valtanoTextBoxDecimal().toDecimal());
            }
        }
    }
}
