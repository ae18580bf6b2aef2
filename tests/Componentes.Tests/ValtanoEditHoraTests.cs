/*
 * Checks valtanoEditHora's typing and completion. The "--:--" marker clears on the first digit,
 * Enter completes the entry, Delete restores the marker, and bad input warns and resets. The
 * theory checks the rollovers of each layout and that a second validation leaves the result as it
 * is.
 */
using System.Windows.Forms;
using Componentes.devexpress;
using Xunit;

namespace Componentes.Tests
{
    public class ValtanoEditHoraTests
    {
        [Fact]
        public void MarcadorSomeAoDigitar_EnterCompleta_DeleteOVolta_EntradaInvalidaAvisa()
        {
            var hora = new valtanoEditHora();
            using (var form = Tela.Colocar(hora))
            {
                Assert.Equal("--:--", hora.EditValue);
                // Places the caret at the end of the text before typing; then the typed 7 replaces
                // the whole marker.
                hora.Select(hora.Text.Length, 0);
                Tela.Teclar(hora, Keys.D7, '7');
                Assert.Equal("7", hora.EditValue);
                // Enter completes the entry as leaving the field would: the 7 becomes hour 07 with
                // zero minutes.
                Tela.Teclar(hora, Keys.Enter);
                Assert.Equal("07:00", hora.EditValue);
                Tela.Teclar(hora, Keys.Delete);
                Assert.Equal("--:--", hora.EditValue);

                // A letter cannot be read as a time, so validation warns and puts the marker back.
                hora.EditValue = "7a";
                var avisos = Tela.FechandoAvisos(() => form.ValidateChildren());
                Assert.Equal(new[] { "Aviso" }, avisos);
                Assert.Equal("--:--", hora.EditValue);
            }
        }

        /// <summary>
        /// 085 reads as 08:5 and pads to 08:50, while 086 gives 60 minutes, which roll into 09:00.
        /// 24 wraps to 00 in the two-digit layout. In SemValidacao, 0875 becomes 08h75, which is
        /// 09:15. Wider layouts work the same way: 12375 becomes 123h75, which is 124:15, and
        /// 0012:7 becomes 70 minutes, so 0013:10. 123456789 has too many digits for five hour
        /// places, so it warns and shows the empty marker.
        /// </summary>
        [Theory]
        [InlineData(LayoutsHorario.horario2Digitos, "085", "08:50", 0)]
        [InlineData(LayoutsHorario.horario2Digitos, "086", "09:00", 0)]
        [InlineData(LayoutsHorario.horario2Digitos, "0960", "10:00", 0)]
        [InlineData(LayoutsHorario.horario2Digitos, "24", "00:00", 0)]
        [InlineData(LayoutsHorario.horario2Digitos, "24:30", "00:30", 0)]
        [InlineData(LayoutsHorario.horario2DSemValidacao, "0875", "09:15", 0)]
        [InlineData(LayoutsHorario.horario3Digitos, "1234", "123:40", 0)]
        [InlineData(LayoutsHorario.horario3Digitos, "12375", "124:15", 0)]
        [InlineData(LayoutsHorario.horario4Digitos, "001275", "0013:15", 0)]
        [InlineData(LayoutsHorario.horario4Digitos, "001260", "0013:00", 0)]
        [InlineData(LayoutsHorario.horario4Digitos, "0012:7", "0013:10", 0)]
        [InlineData(LayoutsHorario.horario5Digitos, "12:30", "00012:30", 0)]
        [InlineData(LayoutsHorario.horario5Digitos, "12:60", "00013:00", 0)]
        [InlineData(LayoutsHorario.horario5Digitos, "0001267", "00013:07", 0)]
        [InlineData(LayoutsHorario.horario5Digitos, "123456789", "-----:--", 1)]
        public void SaindoDoCampo_CompletaPeloLayoutEUmaSegundaValidacaoMantem(LayoutsHorario layout, string entrada, string esperado, int avisos)
        {
            var hora = new valtanoEditHora { Layout = layout };
            using (var form = Tela.Colocar(hora))
            {
                hora.EditValue = entrada;
                Assert.Equal(avisos, Tela.FechandoAvisos(() => form.ValidateChildren()).Count);
                Assert.Equal(esperado, hora.EditValue);

                // The second pass must warn no more and change nothing, so a completed value stays
                // stable when it is validated again.
                Assert.Empty(Tela.FechandoAvisos(() => form.ValidateChildren()));
                Assert.Equal(esperado, hora.EditValue);
            }
        }
    }
}
