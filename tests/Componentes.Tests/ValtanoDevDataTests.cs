/*
 * Checks that valtano_DevData completes the typed date when the field is left, keeping the text in
 * EditValue and the DateTime in Data. A day out of range, year zero or 29/02 outside a leap year
 * opens an "Aviso" box and clears both values.
 */
using System;
using Componentes.devexpress;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoDevDataTests
    {
        [Fact]
        public void SaindoDoCampo_CompletaEGuardaEmData_DiaForaDaFaixaOuAnoZeroAvisaELimpa()
        {
            var data = new valtano_DevData();
            bool validando = false;
            data.Validating += (s, e) => validando = true;
            using (var form = Tela.Colocar(data))
            {
                // Single-digit parts are padded, so 5/3/2024 becomes the text 05/03/2024 and Data
                // becomes 5 March 2024.
                data.Text = "5/3/2024";
                form.ValidateChildren();
                Assert.True(validando);
                Assert.Equal("05/03/2024", data.EditValue);
                Assert.Equal(new DateTime(2024, 3, 5), data.Data);

                // FechandoAvisos closes the modal warning; otherwise ValidateChildren would block.
                // The field then holds an empty EditValue and Data's default value.
                data.Text = "32/01/2024";
                var avisos = Tela.FechandoAvisos(() => form.ValidateChildren());
                Assert.Equal(new[] { "Aviso" }, avisos);
                Assert.Equal("", data.EditValue);
                Assert.Equal(new DateTime(), data.Data);

                data.Text = "01/01/0000";
                Assert.Equal(new[] { "Aviso" }, Tela.FechandoAvisos(() => form.ValidateChildren()));
                Assert.Equal("", data.EditValue);
            }
        }

        [Fact]
        public void FaltandoAnoOuMesTomaDeHoje_VinteENoveDeFevereiroSoEmAnoBissexto()
        {
            var data = new valtano_DevData();
            using (var form = Tela.Colocar(data))
            {
                // An empty year part is taken from today; with "5//" both the month and the year
                // are taken.
                data.Text = "05/03/";
                form.ValidateChildren();
                Assert.Equal(new DateTime(DateTime.Today.Year, 3, 5), data.Data);

                data.Text = "5//";
                form.ValidateChildren();
                Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 5), data.Data);

                // 2024 is divisible by 4 and 2023 is not, so 29/02 is accepted only in the first
                // case.
                data.Text = "29/02/2024";
                form.ValidateChildren();
                Assert.Equal(new DateTime(2024, 2, 29), data.Data);

                data.Text = "29/02/2023";
                var avisos = Tela.FechandoAvisos(() => form.ValidateChildren());
                Assert.Equal(new[] { "Aviso" }, avisos);
                Assert.Equal("", data.EditValue);
            }
        }
    }
}
