/*
 * Checks that valtanoDate fills in a partial date when the field is left, using today's month and
 * year. A full date is kept, an impossible one shows MessageErrorProvider, and an empty required
 * field gives null from toDate.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoDateTests
    {
        [Fact]
        public void SaindoDoCampo_SoODiaECompletadoComMesEAnoDeHoje()
        {
            var erro = new ErrorProvider();
            var data = new valtanoDate { ErroProvider = erro, MessageErrorProvider = "Data inválida." };
            bool validando = false;
            // The test also asserts that the control's own completion still raises Validating for
            // the host.
            data.Validating += (s, e) => validando = true;
            using (var form = Tela.Colocar(data))
            {
                // A lone day is taken with the current month and year, so 5 becomes the 5th of
                // this month.
                data.Text = "5";
                form.ValidateChildren();
                Assert.True(validando);
                Assert.Equal("", erro.GetError(data));
                Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 5), data.toDate());
            }
        }

        [Fact]
        public void DiaEMesTomamOAno_DataInteiraFica_ImpossivelMostraAMensagem_VazioObrigatorio()
        {
            var erro = new ErrorProvider();
            var data = new valtanoDate { ErroProvider = erro, MessageErrorProvider = "Data inválida." };
            using (var form = Tela.Colocar(data))
            {
                // 0503 is read as day 05 and month 03, then rewritten as dd/MM with the current
                // year.
                data.Text = "0503";
                form.ValidateChildren();
                Assert.Equal("05/03/" + DateTime.Today.Year, data.Text);

                data.Text = "05032024";
                form.ValidateChildren();
                Assert.Equal(new DateTime(2024, 3, 5), data.toDate());

                // The date 31/02 does not exist in any year, so the error is the host's
                // MessageErrorProvider text.
                data.Text = "31022024";
                form.ValidateChildren();
                Assert.Equal("Data inválida.", erro.GetError(data));

                data.Text = "";
                data.Obrigatorio = true;
                form.ValidateChildren();
                Assert.Equal("Campo Obrigatório.", erro.GetError(data));
                Assert.Null(data.toDate());
            }
        }
    }
}
