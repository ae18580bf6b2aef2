// Stands in for the DevExpress WinForms suite, which can't be had here: the editors that
// src/devexpress derives from, as plain WinForms controls with only the members it calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A TextBox whose value is EditValue: setting it shows it as the text, typing sets it to the
    /// text, and either way OnEditValueChanged is called.
    /// </summary>
    public class TextEdit : TextBox
    {
        private object _editValue;
        private bool _mostrandoValor;

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                _editValue = value;
                _mostrandoValor = true;
                Text = Convert.ToString(value);
                _mostrandoValor = false;
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
        }

        /// <summary>
        /// Called once, when the box is created.
        /// </summary>
        protected virtual void OnLoaded()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnLoaded();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!_mostrandoValor)
            {
                _editValue = Text;
                OnEditValueChanged();
            }
        }
    }

    public class SimpleButton : Button
    {
    }

    public class LabelControl : Label
    {
    }
}
