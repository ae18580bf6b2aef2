/*
 * Date entry box built on a DevExpress text editor: a regular-expression mask limits typing to a
 * day/month/year shape, and validation turns the text into the DateTime held in Data. OnValidating
 * first tries a full parse of the text. If that fails, it reads the three slash-separated parts
 * itself and hands them to MontaData, which checks the ranges, rewrites the text as zero-padded
 * dd/MM/yyyy and parses it again. Every rejected entry goes through DataInvalida, which warns the
 * user, clears both the text and Data, and puts focus back on the editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.Utils;

namespace Componentes.devexpress
{
    public class valtano_DevData : DevExpress.XtraEditors.TextEdit
    {
        #region Atributos
        /// <summary>
        /// Backing store for Data. Validation writes into it directly through the out parameters of
        /// DateTime.TryParse, so a failed parse also resets it to the default DateTime.
        /// </summary>
        private DateTime _data;
        #endregion

        #region Propriedades
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }
        #endregion

        #region Construtor
        public valtano_DevData()
            : base()
        {
            base.Size = new System.Drawing.Size(82, 20);
            base.EditValue = string.Empty;
            Data = new DateTime();
            base.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            // The mask allows one or two optional digits each for day and month, then exactly four
            // year digits.
            base.Properties.Mask.EditMask = @"\d?\d?/\d?\d?/\d\d\d\d";
            base.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        }
        #endregion

        #region Eventos
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            // An empty box, or one holding only slashes and spaces, skips validation and leaves
            // Data as it was.
            if (((string)this.EditValue).Trim(new char[] { '/' }).Trim() != string.Empty)
            {
                string[] arr = ((string)this.EditValue).Split(new char[] { '/' });
                if(arr.Length == 3)
                {
                    int dia = 0;
                    int mes = 0;
                    int ano = 0;
                    // A full parse under the current culture is tried first; only if it fails are
                    // the parts read by hand.
                    if (!DateTime.TryParse((string)this.EditValue, out _data))
                    {
                        //utilizar o data.now quando não digitado
                        if (int.TryParse(arr[0], out dia))
                        {
                            // Example: "31/04/2021" fails the full parse and passes this 1 to 31
                            // check, but MontaData then rejects it because April has 30 days.
                            if (dia > 31 || dia < 1)
                            {
                                DataInvalida();
                                return;
                            }

                            if (int.TryParse(arr[1], out mes))
                            {
                                if (int.TryParse(arr[2], out ano))
                                {
                                    MontaData(dia, mes, ano);
                                }
                                else
                                    MontaData(dia, mes, DateTime.Now.Year);
                            }
                            else
                            {
                                // A month that is not a number falls back to the current month and
                                // the current year, even if a year was typed.
                                MontaData(dia, DateTime.Now.Month, DateTime.Now.Year);
                            }
                        }else
                        DataInvalida();
                    }
                    else
                    {
                        // A text that parsed on the first try is rewritten in the culture's short
                        // date form.
                        base.EditValue = this.Data.ToShortDateString();
                    }
                }
                else
                    DataInvalida();
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Shared failure path: it warns, empties the editor and Data, and moves focus back; it
        /// does not cancel the validating event.
        /// </summary>
        private void DataInvalida()
        {
            MessageBox.Show("Data inválida.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            base.EditValue = string.Empty;
            this._data = new DateTime();
            this.Focus();
        }

        /// <summary>
        /// Range-checks the parts and, on success, writes them as zero-padded dd/MM/yyyy, so (5, 3,
        /// 2024) becomes "05/03/2024", then parses that text into Data. Every failure goes through
        /// DataInvalida and returns false.
        /// </summary>
        private bool MontaData(int dia, int mes, int ano)
        {
            if (dia > 0)
            {
                if (mes > 0 && mes < 13)
                {
                    // Checks the day against the real length of the month, so 29/02 is accepted
                    // only in leap years; year 0 has no months.
                    if (ano > 0 && dia <= DateTime.DaysInMonth(ano, mes))
                    {
                        base.EditValue = (string.Format("{0:00}", dia) + "/" +
                                            string.Format("{0:00}", mes) + "/" +
                                            string.Format("{0:0000}", ano));
                        // The reparse uses the current culture, so the dd/MM/yyyy text only yields
                        // the intended date where the culture reads the day first.
                        if (!DateTime.TryParse((string)this.EditValue, out _data))
                        {
                            this.DataInvalida();
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        this.DataInvalida();
                        return false;
                    }
                }
                else
                {
                    //erro de mes
                    this.DataInvalida();
                    return false;
                }

            }
            else
            {
                //erro no dia
                this.DataInvalida();
                return false;
            }
        }
        #endregion
    }
}
