/*
 * Right-aligned text box for whole numbers that keeps the user in the field until the text is
 * digits only. Validation clears and then sets errors through ErroProvider, which must be
 * assigned, and flags an empty required field without blocking. toInt converts the text with
 * int.Parse.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Componentes
{
    public class valtanoTextBoxInt : System.Windows.Forms.TextBox
    {
        public valtanoTextBoxInt()
        {
            TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Nine digits cap the value at 999,999,999, below int.MaxValue of 2,147,483,647, so
            // toInt cannot overflow.
            MaxLength = 9;
        }

        #region Variaveis
        private ErrorProvider _errorProvider;
        private bool _obrigatorio;
        #endregion 

        #region Propriedades
        public ErrorProvider ErroProvider
        {
            get { return _errorProvider; }
            set { _errorProvider = value; }
        }

        public bool Obrigatorio
        {
            get { return _obrigatorio; }
            set { _obrigatorio = value; }
        }
        #endregion

        #region Eventos
        protected override void OnValidating(CancelEventArgs e)
        {
            ErroProvider.SetError(this, "");
            base.OnValidating(e);
            if (this.Text.Length > 0)
            {
                foreach (char c in this.Text)
                {
                    if (!char.IsDigit(c))
                    {
                        ErroProvider.SetError(this, "Somente números.");
                        // Cancelling keeps the focus in the field until the text is digits only.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else
                if (Obrigatorio)
                    ErroProvider.SetError(this, "Campo Obrigatório.");
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Call this only once the text is known to be non-empty digits, because an empty box makes
        /// int.Parse throw.
        /// </summary>
        public int toInt()
        {
            return int.Parse(this.Text);
        }
        #endregion
    }
}
