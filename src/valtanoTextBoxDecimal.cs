/*
 * Text box for money, percentages or plain numbers that shows formatted text when idle and raw
 * text while editing. Entering the box strips "R$" and "%" via LimpaText. Validation strips them
 * again, allows only digits, '.' and ',', and parses the text with the current culture. It then
 * hands the text to the write-only TextDecimal, which reformats it with the C, P or N format and
 * CasaDecimal decimals. toDecimal reads the stripped text back as a decimal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Componentes
{
    public class valtanoTextBoxDecimal : System.Windows.Forms.MaskedTextBox
    {
        #region Construtor
        public valtanoTextBoxDecimal()
        {
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TipoFormatacao = TipoFormatacaoType.Moeda;
        }
        #endregion

        #region Variaveis
        double nMoeda;
        private int _casadecimal;
        private TipoFormatacaoType _tipoformatacao;
        private ErrorProvider _errorProvider;
        private bool _obrigatorio;
        #endregion

        #region Propriedades 
        public int CasaDecimal
        {
            get { return _casadecimal; }
            set { _casadecimal= value; }
        }
        public TipoFormatacaoType TipoFormatacao 
        {
            get { return _tipoformatacao; }
            set { _tipoformatacao = value; }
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
        #endregion 

        #region Métodos
        private void LimpaText()
        {
            // Only "R$" and "%" are removed, the symbols the C and P formats give under a
            // Brazilian culture. TrimStart then drops the space left after the symbol, so "R$ 13"
            // becomes "13".
            this.Text = this.Text.Replace("R$", "").Replace("%", "");
            this.Text = this.Text.TrimStart();
        }
        #endregion

        #region Eventos
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            LimpaText();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            ErroProvider.SetError(this, "");
            LimpaText();

            if (this.Text.Length > 0)
            {
                foreach (char c in this.Text)
                {
                    if (!char.IsNumber(c) && c != '.' && c != ',')
                    {
                        ErroProvider.SetError(this, "Valor inválido.");
                        return;
                    }
                }
                // Parsing with the current culture rejects texts the character check lets through;
                // only a text that parses is reformatted.
                if (!double.TryParse(this.Text, out nMoeda))
                {
                    ErroProvider.SetError(this, "Valor inválido.");
                    return;
                }
                TextDecimal = this.Text;
            }
            else
                if(Obrigatorio)
                    ErroProvider.SetError(this, "Campo Obrigatório.");
        }
        #endregion

        #region Propriedades
        public string TextDecimal 
        {
            set 
            {                
                this.Text = value;
                // The text must be parseable here, since double.Parse throws otherwise.
                nMoeda = double.Parse(this.Text);
                if(this.TipoFormatacao == TipoFormatacaoType.Moeda) 
                {
                    // Example: Moeda with CasaDecimal 0 and text "12,6" under a Brazilian culture
                    // parses as 12.6 and is shown rounded to 13 with the currency symbol.
                    this.Text = string.Format("{0:C" + this.CasaDecimal.ToString() + "}", nMoeda);
                }
                else if (this.TipoFormatacao == TipoFormatacaoType.Porcentagem)
                {
                    // The P format multiplies by 100, so the value is divided first: "15" with two
                    // decimals shows as 15 percent, not 1500.
                    nMoeda = nMoeda / 100;
                    this.Text = string.Format("{0:P" + this.CasaDecimal.ToString() + "}", nMoeda);
                }
                else
                {
                    this.Text = string.Format("{0:N" + this.CasaDecimal.ToString() + "}", nMoeda);
                }
                
            }
        }
        #endregion

        #region Retorno
        /// <summary>
        /// Empty text reads as 0. For Porcentagem, the stripped text is the displayed percentage,
        /// so a box showing 15 percent returns 15, not 0.15.
        /// </summary>
        public decimal toDecimal()
        {
            LimpaText();
            if (this.Text.Length == 0) { this.Text = "0"; }
            return decimal.Parse(this.Text);
        }
        #endregion
    }

    /// <summary>
    /// Chooses the C, P or N format that TextDecimal applies.
    /// </summary>
    public enum TipoFormatacaoType
    {
        Moeda,
        Porcentagem,
        Numero
    }
    
}
