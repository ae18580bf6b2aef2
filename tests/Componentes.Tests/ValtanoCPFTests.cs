using System.Windows.Forms;
using Componentes;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoCPFTests
    {
        [Fact]
        public void SaindoDoCampo_DigitosCertosLimpamOErroEErradosMostramCPFInvalido()
        {
            using (var form = new Form())
            {
                var erro = new ErrorProvider();
                var cpf = new valtanoCPF { ErroProvider = erro };
                form.Controls.Add(cpf);
                form.Show();

                cpf.Text = "52998224725";
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(cpf));

                cpf.Text = "52998224724";
                form.ValidateChildren();
                Assert.Equal("CPF Inválido.", erro.GetError(cpf));
            }
        }
    }
}
