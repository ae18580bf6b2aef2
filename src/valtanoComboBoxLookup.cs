/*
 * Combo box for picking a record by name from a bound list whose items expose Nome and ID, with
 * typed text completed from the list. Pressing the configured Key, F5 by default, clicks the
 * linked ButtonLookup. Leaving the control runs valida, which treats a null or zero ID as no
 * selection. getValue reuses the same check, so reading the value also updates the error icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Componentes
{
    public class valtanoComboBoxLookup : ComboBox
    {
        #region Construtor
        public valtanoComboBoxLookup()
        {
            base.AutoCompleteSource = AutoCompleteSource.ListItems;
            base.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            base.DisplayMember = "Nome";
            base.ValueMember = "ID";
            Key = Keys.F5;
        }
        #endregion

        #region Atributos
        private Keys _key;
        private Button _button;
        private ErrorProvider _errorProvider;
        private bool _obrigatorio;
        private string _mensagem;
        #endregion

        #region Propriedades

        public Keys Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public Button ButtonLookup
        {
            get { return _button; }
            set { _button = value; }
        }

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

        public string Mensagem
        {
            get { return _mensagem; }
            set { _mensagem = value; }
        }
        #endregion

        #region Eventos
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // ButtonLookup must be assigned before the lookup key is used.
            if (e.KeyCode == this.Key)
                this.ButtonLookup.PerformClick();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            this.valida();
        }
        #endregion

        #region Métodos
        private bool valida()
        {
            if (this.SelectedValue != null) 
                if ((int)this.SelectedValue != 0)
                {
                    ErroProvider.SetError(this, "");
                    return true;
                }
            // Example: with no selection, Obrigatorio true and Mensagem empty, the box shows
            // "Campo Obrigatório." and returns false. With Obrigatorio false, the error is cleared
            // and the empty choice is accepted.
            if (Obrigatorio)
            {
                if (string.IsNullOrEmpty(Mensagem))
                    ErroProvider.SetError(this, "Campo Obrigatório.");
                else
                    ErroProvider.SetError(this, Mensagem);
                return false;
            }
            ErroProvider.SetError(this, "");
            return true;
        }

        /// <summary>
        /// Returns null when a required choice is missing. For an optional box with no selection it
        /// returns the raw SelectedValue, which may be null or 0.
        /// </summary>
        public int? getValue()
        {
            if (this.valida())
                return (Int32?)this.SelectedValue;
            else 
                return null;
        }
        #endregion
    }
}
