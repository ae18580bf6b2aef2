// Stands in for the DevExpress WinForms suite, which can't be had here: the editor settings that
// src/devexpress reads and writes, with only the members it calls.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of a TextEdit; MaxLength, ReadOnly and the text alignment take effect on the box.
    /// </summary>
    public class RepositoryItemTextEdit
    {
        private readonly TextBox _caixa;

        public RepositoryItemTextEdit(TextBox caixa)
        {
            _caixa = caixa;
            Appearance = new AppearanceObject(caixa);
            Mask = new MaskProperties();
        }

        public int MaxLength
        {
            get { return _caixa.MaxLength; }
            set { _caixa.MaxLength = value; }
        }

        public bool ReadOnly
        {
            get { return _caixa.ReadOnly; }
            set { _caixa.ReadOnly = value; }
        }

        public AppearanceObject Appearance { get; private set; }

        public MaskProperties Mask { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        Regular
    }

    /// <summary>
    /// Holds the mask's settings only; the box does not enforce them.
    /// </summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Center
    }

    public class AppearanceObject
    {
        public AppearanceObject(TextBox caixa)
        {
            TextOptions = new TextOptions(caixa);
        }

        public TextOptions TextOptions { get; private set; }
    }

    public class TextOptions
    {
        private readonly TextBox _caixa;
        private HorzAlignment _hAlignment;

        public TextOptions(TextBox caixa)
        {
            _caixa = caixa;
        }

        public HorzAlignment HAlignment
        {
            get { return _hAlignment; }
            set
            {
                _hAlignment = value;
                _caixa.TextAlign = value == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }
}
