/*
 * Checks how valtanoCNPJ marks its ErrorProvider when ValidateChildren leaves the field: valid
 * digits, a wrong check digit, a short or gapped entry, and an empty field with and without
 * Obrigatorio.
 */
using System.Windows.Forms;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoCNPJTests
    {
        [Fact]
        public void SaindoDoCampo_DigitosCertosLimpamOErroEErradosMostramCNPJInvalido()
        {
            var erro = new ErrorProvider();
            var cnpj = new valtanoCNPJ { ErroProvider = erro };
            using (var form = Tela.Colocar(cnpj))
            {
                // By the standard CNPJ check-digit rule, 112223330001 weighs to 102, and 102 mod
                // 11 is 3, so the first check digit is 8. The second sum is 120, and 120 mod 11 is
                // 10, which gives 1. The check digits are therefore 81.
                cnpj.Text = "11222333000181";
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(cnpj));

                cnpj.Text = "11222333000182";
                form.ValidateChildren();
                Assert.Equal("CNPJ Inválido.", erro.GetError(cnpj));
            }
        }

        [Fact]
        public void RestoMenorQueDoisDaZero_ParcialEInvalido_VazioSoFalhaQuandoObrigatorio()
        {
            var erro = new ErrorProvider();
            var cnpj = new valtanoCNPJ { ErroProvider = erro };
            using (var form = Tela.Colocar(cnpj))
            {
                // For 112223330014 the weighted sum is 111, and 111 mod 11 is 1. A remainder under
                // 2 gives check digit 0, and the second sum is 117, which gives 4, so the check
                // digits are 04.
                cnpj.Text = "11222333001404";
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(cnpj));

                cnpj.Text = "";
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(cnpj));

                cnpj.Text = "112223";
                form.ValidateChildren();
                Assert.Equal("CNPJ Inválido.", erro.GetError(cnpj));

                // Blanks in place of digits must fail even though the length is right.
                cnpj.Text = "11222   000181";
                form.ValidateChildren();
                Assert.Equal("CNPJ Inválido.", erro.GetError(cnpj));

                cnpj.Text = "";
                cnpj.Obrigatorio = true;
                form.ValidateChildren();
                Assert.Equal("CNPJ não pode ficar sem valor.", erro.GetError(cnpj));
            }
        }
    }
}
