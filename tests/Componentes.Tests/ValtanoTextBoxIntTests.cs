/*
 * Checks valtanoTextBoxInt: typed input stops at nine digits, a non-digit shows "Somente números."
 * and cancels the validation, and an empty required field is flagged.
 */
using System.Windows.Forms;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoTextBoxIntTests
    {
        [Fact]
        public void DigitandoAceitaNoveDigitosEToIntLeOValor()
        {
            var erro = new ErrorProvider();
            var inteiro = new valtanoTextBoxInt { ErroProvider = erro };
            using (var form = Tela.Colocar(inteiro))
            {
                // Ten digits are typed but only 123456789 is kept, which stays within int range.
                Tela.Digitar(inteiro, "1234567890");
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(inteiro));
                Assert.Equal(123456789, inteiro.toInt());
            }
        }

        [Fact]
        public void NaoDigitoMostraSomenteNumerosECancela_VazioObrigatorio()
        {
            var erro = new ErrorProvider();
            var inteiro = new valtanoTextBoxInt { ErroProvider = erro };
            using (var form = Tela.Colocar(inteiro))
            {
                inteiro.Text = "12a";
                // A false result from ValidateChildren means this control cancelled its Validating
                // event.
                Assert.False(form.ValidateChildren());
                Assert.Equal("Somente números.", erro.GetError(inteiro));

                inteiro.Text = "";
                inteiro.Obrigatorio = true;
                form.ValidateChildren();
                Assert.Equal("Campo Obrigatório.", erro.GetError(inteiro));
            }
        }
    }
}
