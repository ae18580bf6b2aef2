/*
 * Checks how valtanoCPF marks its ErrorProvider when ValidateChildren leaves the field, with the
 * same cases as the CNPJ tests: valid digits, a wrong last digit, a partial or gapped entry, and
 * empty with and without Obrigatorio.
 */
using System.Windows.Forms;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoCPFTests
    {
        [Fact]
        public void SaindoDoCampo_DigitosCertosLimpamOErroEErradosMostramCPFInvalido()
        {
            var erro = new ErrorProvider();
            var cpf = new valtanoCPF { ErroProvider = erro };
            using (var form = Tela.Colocar(cpf))
            {
                // Under the standard CPF rule, 529982247 weighs to 295, and 295 mod 11 is 9, so
                // the first check digit is 2. The second sum is 347, and 347 mod 11 is 6, which
                // gives 5.
                cpf.Text = "52998224725";
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(cpf));

                cpf.Text = "52998224724";
                form.ValidateChildren();
                Assert.Equal("CPF Inválido.", erro.GetError(cpf));
            }
        }

        [Fact]
        public void RestoMenorQueDoisDaZero_ParcialEInvalido_VazioSoFalhaQuandoObrigatorio()
        {
            var erro = new ErrorProvider();
            var cpf = new valtanoCPF { ErroProvider = erro };
            using (var form = Tela.Colocar(cpf))
            {
                // For 100000001 the sum is 12, and 12 mod 11 is 1, below 2, so the first check
                // digit is 0. The second sum is 14, which gives 11 minus 3, so 8.
                cpf.Text = "10000000108";
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(cpf));

                // An empty field is not an error while Obrigatorio is off.
                cpf.Text = "";
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(cpf));

                cpf.Text = "529982";
                form.ValidateChildren();
                Assert.Equal("CPF Inválido.", erro.GetError(cpf));

                cpf.Text = "529   24725";
                form.ValidateChildren();
                Assert.Equal("CPF Inválido.", erro.GetError(cpf));

                cpf.Text = "";
                cpf.Obrigatorio = true;
                form.ValidateChildren();
                Assert.Equal("CPF não pode ficar sem valor.", erro.GetError(cpf));
            }
        }
    }
}
