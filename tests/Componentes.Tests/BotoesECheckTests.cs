/*
 * Checks the small lookup buttons and the check box by feeding them real key messages through
 * Tela. Both button types must be 24 by 20, read "...", and be skipped by Tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Componentes.devexpress;
using Xunit;

namespace Componentes.Tests
{
    public class BotoesECheckTests
    {
        /// <summary>
        /// Runs once for the plain WinForms button and once for the suite button, because both must
        /// act the same.
        /// </summary>
        [Theory]
        [InlineData(typeof(valtanoButton))]
        [InlineData(typeof(valtano_DevButton))]
        public void BotaoPequenoComReticencias_OTabPulaEle(Type tipo)
        {
            var campo = new TextBox();
            var botao = (Button)Activator.CreateInstance(tipo);
            var proximo = new TextBox();
            using (Tela.Colocar(campo, botao, proximo))
            {
                campo.Focus();
                Tela.Teclar(campo, Keys.Tab);
                // The focus lands on the second box, so Tab passed over the button that sits
                // between the two boxes.
                Assert.True(proximo.Focused);
                Assert.Equal(new Size(24, 20), botao.Size);
                Assert.Equal("...", botao.Text);
            }
        }

        [Fact]
        public void CheckToByteDaUmMarcadoEZeroDesmarcado()
        {
            var check = new valtanoCheck();
            using (Tela.Colocar(check))
            {
                // Space both toggles the box and sends the character, as a real key press does;
                // two presses give 1 and then 0.
                Tela.Teclar(check, Keys.Space, ' ');
                Assert.Equal(1, check.toByte());
                Tela.Teclar(check, Keys.Space, ' ');
                Assert.Equal(0, check.toByte());
            }
        }
    }
}
