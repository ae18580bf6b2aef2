/*
 * Masked date box that completes a partly typed day/month/year on validation and reports a date
 * that will not parse through an ErrorProvider. OnValidating cuts the text at fixed positions into
 * the dia, mes and ano fields and fills a missing month and year from the current date. It then
 * tries DateTime.Parse only as a check and writes the rebuilt text back even when the check
 * failed. toDate parses the text again on demand and returns null for an empty box.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace Componentes
{
    public class valtanoDate : System.Windows.Forms.MaskedTextBox
    {
        #region Construtor
        public valtanoDate()
        {
            this.Mask = "00/00/0000";
        }
        #endregion

        #region Variaveis
        string dia;
        string mes;
        string ano;
        int tam_ano;
        private ErrorProvider _errorProvider;
        private string _messageErrorProvider;
        private bool _obrigatorio;
        #endregion


        #region Propriedades
        public ErrorProvider ErroProvider 
        {
            get { return _errorProvider; }
            set { _errorProvider = value; }
        }

        public string MessageErrorProvider
        {
            get { return _messageErrorProvider; }
            set { _messageErrorProvider = value; }
        }

        public bool Obrigatorio
        {
            get { return _obrigatorio; }
            set { _obrigatorio = value; }
        }
        #endregion

        #region Messagem 
        public DateTime? toDate()
        {                                
            // "  /  /" is the text of an unfilled mask. Anything else is parsed with the current
            // culture, and DateTime.Parse throws if it is not a valid date.
            if(string.IsNullOrEmpty(this.Text) || this.Text == "  /  /")
                return null;
            else
                return DateTime.Parse(this.Text);
        }
        #endregion

        #region Eventos
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            ErroProvider.SetError(this, "");
            // Positions 0-1 hold the day, 3-4 the month and 6 onward the year, so a text length of
            // 6 means no year was typed.
            if (this.Text.Length == 6)
            {
                this.tam_ano = 0;
                this.ano = "";
            }
            else if(this.Text.Length > 6)
            {
                this.tam_ano = this.Text.Length - 6;
                this.ano = this.Text.Substring(6, this.tam_ano);
            }

            if (this.Text.Substring(0, 2) == "  ")
            {
                this.dia = "";        
            }
            else
            {
                this.dia = this.Text.Substring(0, 2).TrimEnd();
            }

            if (this.Text.Substring(3, 2) == "  ")
            {
                this.mes = "";
            }
            else
            {
                this.mes = this.Text.Substring(3, 2).TrimEnd();
            }



            // Example: typing only "5" as the day gives "05" with the current month and year,
            // while "05/03/24" keeps its parts and pads the year to "0024". Combinations not
            // listed here, such as a month without a day, go unpadded to the parse check.
            if (this.dia.Length > 0 && this.mes.Length == 0 && this.ano.Length == 0)
            {
                this.dia = this.dia.PadLeft(2, Convert.ToChar("0"));
                this.mes = DateTime.Now.ToString("MM");
                this.ano = DateTime.Now.ToString("yyyy");
            } 
            else if(this.dia.Length > 0 && this.mes.Length > 0 && this.ano.Length == 0)
            {
                this.dia = this.dia.PadLeft(2, Convert.ToChar("0"));
                this.mes = this.mes.PadLeft(2, Convert.ToChar("0"));
                this.ano = DateTime.Now.ToString("yyyy");
            }
            else if (this.dia.Length > 0 && this.mes.Length > 0 && this.ano.Length > 0)
            {
                this.dia = this.dia.PadLeft(2, Convert.ToChar("0"));
                this.mes = this.mes.PadLeft(2, Convert.ToChar("0"));
                this.ano = this.ano.PadLeft(4, Convert.ToChar("0"));
            }



            try
            {
                // The parse result is discarded; it only decides whether the error is shown. A
                // fully empty optional box skips the check, while a required one fails it on the
                // empty parts.
                if (this.dia.Length > 0 || this.mes.Length > 0 || this.ano.Length > 0 || Obrigatorio)
                {
                    DateTime data = DateTime.Parse(this.dia + "/" + this.mes + "/" + this.ano);
                }

            }
            catch (Exception)
            {
                if(Obrigatorio)
                    this.ErroProvider.SetError(this, "Campo Obrigatório.");
                else 
                    this.ErroProvider.SetError(this, this.MessageErrorProvider);
            }

            // This runs on success and failure alike, so the completed or padded parts always
            // replace what was typed.
            this.Text = this.dia + "/" + this.mes + "/" + this.ano;
        }
        #endregion
    }

}
