/*
 * Masked text box for a Brazilian CPF number that checks its two mod-11 check digits on
 * validation. The text is reduced to digits, and an empty or partial entry is handled according to
 * Obrigatorio. A full eleven-digit entry has both check digits recomputed from the first nine.
 * Results go only to the ErrorProvider in ErroProvider, which must be set before validation
 * because every path calls SetError.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace Componentes
{
    public class valtanoCPF : System.Windows.Forms.MaskedTextBox
    {

        #region Construtor
        public valtanoCPF()
        {
            // ',' is the MaskedTextBox thousands-separator placeholder; the cleanup below removes
            // it only when the culture shows it as a dot.
            this.Mask = "000,000,000-00";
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
            Int32[] peso1 = new Int32[] {10, 9,8,7,6,5,4,3,2 };
            Int32[] peso2 = new Int32[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };

            string newCPF;
            int soma;
            int resto; 
            string digito; 
            string cpf = this.Text;

            // Removes the dot and dash literals, and the blanks of unfilled positions, so a
            // complete entry is exactly 11 digits.
            cpf = cpf.Replace(".", "").Replace("-", "").Replace(" ", "");
            cpf = cpf.Trim();
            if (cpf.Length != 11)
            {
                if (cpf.Length == 0 && Obrigatorio)
                {
                    ErroProvider.SetError(this, "CPF não pode ficar sem valor.");
                    return;
                }
                else if (cpf.Length != 0)
                {
                    ErroProvider.SetError(this, "CPF Inválido.");
                    return;
                }
                else
                    ErroProvider.SetError(this, "");
            }
            else
            {
                newCPF = cpf.Substring(0, 9);
                soma = 0;

                for (int i = 0; i < 9; i++)
                    soma += int.Parse(newCPF[i].ToString()) * peso1[i];
                resto = soma % 11;
                // A remainder of 0 or 1 gives digit 0; otherwise the digit is 11 minus the
                // remainder. Example for 111.444.777-35: the first sum is 162, and 162 % 11 = 8
                // gives digit 3. The second sum, over 1114447773, is 204, and 204 % 11 = 6 gives
                // digit 5.
                if (resto < 2)
                    resto = 0;
                else
                    resto = 11 - resto;
                digito = resto.ToString();
                newCPF = newCPF + digito;
                soma = 0;
                for (int i = 0; i < 10; i++)
                    soma += int.Parse(newCPF[i].ToString()) * peso2[i];
                resto = soma % 11;
                if (resto < 2)
                    resto = 0;
                else
                    resto = 11 - resto;
                digito = digito + resto.ToString();
                if (cpf.EndsWith(digito))
                {
                    ErroProvider.SetError(this, "");
                    return;
                }
                ErroProvider.SetError(this, "CPF Inválido.");
            }

        }
        #endregion
    }
}
