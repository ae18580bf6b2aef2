using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's WinForms wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Componentes.Tests
{
    /// <summary>
    /// Does the host's part in the tests: places controls on a shown Form, sends keys as the message
    /// loop does, and closes the message boxes that a warning opens.
    /// </summary>
    static class Tela
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_CHAR = 0x102;
        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        public static Form Colocar(params Control[] controles)
        {
            var form = new Form();
            form.Controls.AddRange(controles);
            form.Show();
            return form;
        }

        public static void Teclar(Control controle, Keys tecla, char? caractere = null)
        {
            Enviar(controle, WM_KEYDOWN, (int)tecla);
            if (caractere.HasValue)
                Enviar(controle, WM_CHAR, caractere.Value);
            Enviar(controle, WM_KEYUP, (int)tecla);
        }

        public static void Digitar(Control controle, string texto)
        {
            foreach (char c in texto)
                Teclar(controle, (Keys)char.ToUpperInvariant(c), c);
        }

        private static void Enviar(Control controle, int mensagem, int parametro)
        {
            Message m = Message.Create(controle.Handle, mensagem, (IntPtr)parametro, IntPtr.Zero);
            if (!controle.PreProcessMessage(ref m))
                WndProc.Invoke(controle, new object[] { m });
        }

        /// <summary>
        /// Runs the action, closing each message box that it opens; gives their captions.
        /// </summary>
        public static List<string> FechandoAvisos(Action acao)
        {
            var avisos = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form aviso in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        avisos.Add(aviso.Text);
                        aviso.Close();
                    }
                };
                timer.Start();
                acao();
            }
            return avisos;
        }
    }
}
