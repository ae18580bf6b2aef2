/*
 * Masked text box for a Brazilian CNPJ number that checks its two mod-11 check digits when the
 * control validates. OnValidating strips the mask down to digits and handles an empty or partial
 * entry according to Obrigatorio. Otherwise it recomputes both check digits from the first twelve
 * digits. The outcome is reported only through the ErrorProvider in ErroProvider, which must be
 * set because every path calls SetError on it; the event is never cancelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Componentes
{
    public class valtanoCNPJ : System.Windows.Forms.MaskedTextBox
    {
        #region Construtor
        public valtanoCNPJ()
        {
            // In a MaskedTextBox mask, ',' and '/' are culture-dependent thousands and date
            // separator placeholders, not fixed characters.
            this.Mask = "00,000,000/0000-00";
            this.Size = new System.Drawing.Size(114, 10);
        }
        #endregion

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
            base.OnValidating(e);
            // These are the weights for the first and second check digits. The second set is one
            // position longer because it also covers the first check digit.
            Int32[] peso1 = new Int32[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
            Int32[] peso2 = new Int32[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

            string newCNPJ;
            int soma;
            int resto;
            string digito;
            string cnpj = this.Text;

            // Strips the mask literals and the blanks of unfilled positions so only digits are
            // left; a full entry yields exactly 14 characters.
            cnpj = cnpj.Replace(".", "").Replace("-", "").Replace("/", "").Replace(" ", "");
            cnpj = cnpj.Trim();
            // A partly typed number is reported invalid; an empty, optional field clears any
            // earlier message.
            if (cnpj.Length != 14) 
            {
                if(cnpj.Length == 0 && Obrigatorio)
                {
                    ErroProvider.SetError(this, "CNPJ não pode ficar sem valor.");
                    return;
                }
                else if (cnpj.Length != 0)
                {
                    ErroProvider.SetError(this, "CNPJ Inválido.");
                    return;
                }
                else
                    ErroProvider.SetError(this, "");
            }
            else 
            {
                newCNPJ = cnpj.Substring(0, 12);
                soma = 0;

                for (int i = 0; i < 12; i++)

                    soma += int.Parse(newCNPJ[i].ToString()) * peso1[i];
                resto = soma % 11;
                // A remainder of 0 or 1 gives check digit 0; otherwise the digit is 11 minus the
                // remainder. Example for 11.222.333/0001-81: the first sum is 102, and 102 % 11 =
                // 3 gives digit 8. The second sum, over 112223330001 followed by 8, is 120, and
                // 120 % 11 = 10 gives digit 1.
                if (resto < 2)
                    resto = 0;
                else
                    resto = 11 - resto;
                digito = resto.ToString();
                newCNPJ = newCNPJ + digito;
                soma = 0;
                for (int i = 0; i < 13; i++)
                    soma += int.Parse(newCNPJ[i].ToString()) * peso2[i];
                resto = soma % 11;
                if (resto < 2)
                    resto = 0;
                else
                    resto = 11 - resto;
                digito = digito + resto.ToString();
                // The two computed digits must match the last two characters of the 14-digit
                // string.
                if (cnpj.EndsWith(digito))
                {
                    ErroProvider.SetError(this, "");
                    return;
                }
                ErroProvider.SetError(this, "CNPJ Inválido.");
            }

            }
        #endregion
    }
}
