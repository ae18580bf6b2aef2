/*
 * Provides a DevExpress text editor for typing a time of day or an hour count. A layout choice
 * fixes how many hour digits are allowed, the box width, the maximum length and a dash placeholder
 * shown when the box is empty. The key, focus, validation and value-change overrides keep the text
 * either on that placeholder or on a normalized hours-colon-minutes string. The first key press
 * clears the placeholder, Delete restores it, and Enter or validation runs the completion step.
 * Completion first checks the characters, then passes the raw text to a routine chosen by the
 * layout, which pads the hours, inserts the colon and, depending on the layout, rolls 60 or more
 * minutes into the hour. All state lives in EditValue and a few public properties, and every
 * routine reads and rewrites EditValue in place.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using System.ComponentModel;

namespace Componentes.devexpress
{
    /// <summary>
    /// Each member selects a placeholder, a width, a MaxLength and a completion routine.
    /// horario2Digitos and horario2DSemValidacao share the "--:--" placeholder, width 35 and
    /// MaxLength 5. They differ only in completion: the first rejects hours above 24 and minute
    /// overflow, while the second pads and carries without range checks.
    /// </summary>
    public enum LayoutsHorario
    {
        horario2Digitos,
        horario2DSemValidacao,
        horario3Digitos,
        horario4Digitos,
        horario5Digitos
    }

    /// <summary>
    /// A TextEdit whose EditValue is always treated as a string: the placeholder for the current
    /// Layout, an empty string while typing, or a completed value such as "07:00" or "00123:45".
    /// The overrides below decide when completion runs, and the private CompletaValor methods do
    /// the reformatting.
    /// </summary>
    public class valtanoEditHora: TextEdit
    {
        /// <summary>
        /// Read by OnLoaded to size the box and set the placeholder, so it must be assigned before
        /// the control loads for those to match. It is also read on every Delete, validation and
        /// null assignment, so changing it later changes completion without resizing.
        /// </summary>
        public LayoutsHorario Layout { get; set; }
        /// <summary>
        /// Captured in OnGotFocus as the text present when focus arrived; Convert.ToString turns a
        /// null EditValue into an empty string here.
        /// </summary>
        public String ValorAnterior { get; set; }
        /// <summary>
        /// Written only by ValidaCaracteres: it becomes true when the typed characters fail the
        /// layout check and false when they pass. It keeps its last value between validations.
        /// </summary>
        public Boolean cwErro { get; set; }
        public LabelControl lblLegenda { get; set; }
        public LabelControl lblNRelogio { get; set; }
        /// <summary>
        /// Centers the text and defaults to the plain two-digit layout with no error flagged; width
        /// and placeholder wait for OnLoaded.
        /// </summary>
        public valtanoEditHora()
            : base()
        {
            this.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Layout = LayoutsHorario.horario2Digitos;
            cwErro = false;
        }
        /// <summary>
        /// Applies the layout once the control is loaded. MaxLength equals the placeholder length
        /// (5, 6, 7 or 8), so typing can never exceed the longest form a completion routine
        /// accepts. Any EditValue assigned before loading is replaced by the placeholder here.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            switch (Layout)
            {
                case LayoutsHorario.horario3Digitos:
                    Width = 42;
                    Properties.MaxLength = 6;
                    EditValue = "---:--";
                    break;
                case LayoutsHorario.horario4Digitos:
                    Width = 48;
                    Properties.MaxLength = 7;
                    EditValue = "----:--";
                    break;
                case LayoutsHorario.horario5Digitos:   //OT 202348
                    Width = 52;
                    Properties.MaxLength = 8;
                    EditValue = "-----:--";
                    break;
                // Both two-digit layouts land here, giving the "--:--" placeholder.
                default:
                    Width = 35;
                    Properties.MaxLength = 5;
                    EditValue = "--:--";
                    break;
            }

        }
        /// <summary>
        /// Runs before the base class processes the key, so the clearing below happens before the
        /// typed character is inserted. Pressing a digit on an empty box therefore yields just that
        /// digit rather than the digit mixed into dashes.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.EditValue is String)
            {

                // Every placeholder ("--:--" through "-----:--") contains "--:--", and trimming
                // dashes and colons from both ends turns any of them into "". A completed value
                // such as "12:30" does not contain the pattern and is left alone.
                if (((String)EditValue).Contains("--:--"))
                {
                    EditValue = ((String)EditValue).Trim(new char[] { '-', ':' });

                }
                // Enter completes the value immediately without waiting for focus to leave.
                // Pressed on a bare placeholder, the trim above has already emptied the text, so
                // AuxValida restores the placeholder.
                if (e.KeyCode == Keys.Enter) AuxValida();
            }
            base.OnKeyDown(e);
        }
        /// <summary>
        /// Uses key-up so the reset happens after the base editor has applied its own Delete
        /// handling, overwriting whatever that left. A read-only box is never reset.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (!Properties.ReadOnly)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    switch (Layout)
                    {
                        case LayoutsHorario.horario3Digitos:
                            EditValue = "---:--";
                            break;
                        case LayoutsHorario.horario4Digitos:
                            EditValue = "----:--";
                            break;
                        case LayoutsHorario.horario5Digitos:   //OT 202348
                            EditValue = "-----:--";
                            break;
                        default:
                            EditValue = "--:--";
                            break;
                    }
                }
            }
            base.OnKeyUp(e);
        }
        /// <summary>
        /// Completion runs before the base call, so anything handling the Validating event sees the
        /// already-normalized text. Because the error paths only reset the text and never set
        /// e.Cancel, focus is never held in the box.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            AuxValida();
            base.OnValidating(e);
        }
        /// <summary>
        /// Shared by Enter and Validating. It sends real input to CompletaValor and turns an empty
        /// or placeholder text into the placeholder of the current Layout. A placeholder from
        /// another layout, for example "---:--" in a two-digit box, also ends up as this layout's
        /// placeholder.
        /// </summary>
        private void AuxValida()
        {
            // The cast assumes EditValue is a string or null; null and "" both go to the
            // placeholder branch.
            if ((String)EditValue != "--:--" && (String)EditValue != "---:--" &&
                (String)EditValue != "----:--" && (String)EditValue != "-----:--" && //OT 202348
                !String.IsNullOrEmpty((String)EditValue))
            {
                CompletaValor();
            }
            else
            {
                // Every member of LayoutsHorario is listed, so every layout receives its own
                // placeholder.
                switch (Layout)
                {
                    case LayoutsHorario.horario3Digitos:
                        EditValue = "---:--";
                        break;
                    case LayoutsHorario.horario4Digitos:
                        EditValue = "----:--";
                        break;
                    case LayoutsHorario.horario5Digitos:   //OT 202348
                        EditValue = "-----:--";
                        break;
                    case LayoutsHorario.horario2Digitos:
                    case LayoutsHorario.horario2DSemValidacao:
                        EditValue = "--:--";
                        break;
                }
            }
        }
        /// <summary>
        /// Keeps the box from ever showing an empty value when code or binding assigns null or
        /// DBNull.Value. The reassignment raises this handler again, but the new value is a string,
        /// so the recursion stops after one step.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();

            if (EditValue is DBNull || EditValue == null)
            {
                switch (Layout)
                {
                    case LayoutsHorario.horario3Digitos:
                        EditValue = "---:--";
                        break;
                    case LayoutsHorario.horario4Digitos:
                        EditValue = "----:--";
                        break;
                    case LayoutsHorario.horario5Digitos:   //OT 202348
                        EditValue = "-----:--";
                        break;
                    default:
                        EditValue = "--:--";
                        break;
                }
            }
        }
        /// <summary>
        /// Records the text present at focus time. A placeholder is stored as-is, for example
        /// "--:--".
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            ValorAnterior = Convert.ToString(EditValue);
        }

        /// <summary>
        /// Checks that the text holds only digits, plus a colon at the one position the layout
        /// allows. On failure it warns, sets EditValue to an empty string and sets cwErro.
        /// The completion that runs next then sees length 0 and restores the placeholder. The
        /// slicing and Int32.Parse calls in the completion routines depend on this check: once it
        /// passes, any colon sits at the index tested here.
        /// </summary>
        private void ValidaCaracteres()
        {
            // Non-string values skip the check, and cwErro keeps its previous value. An empty
            // string has no characters to test, so it passes and clears cwErro.
            if (EditValue is String)
            {
                // Zero-based index of the current character, compared with the one position where
                // a colon is allowed.
                Int32 n_char = 0;
                Boolean erro = false;
                switch (Layout)
                {
                    case LayoutsHorario.horario3Digitos: //OT 202348
                        foreach (char c in (String)this.EditValue)
                        {
                            // A character fails if it is a colon anywhere but index 3, or anything
                            // other than a digit or colon. "123:4" passes, while "12:34" fails
                            // because its colon is at index 2. At most one colon can survive,
                            // which the completion routines rely on when they index or slice
                            // around it.
                            if ((c == ':' && n_char != 3) || ((!Char.IsDigit(c)) && c != ':'))
                            {
                                erro = true;
                                break;
                            }
                            n_char++;
                        }
                        break;
                    case LayoutsHorario.horario4Digitos: //OT 202348
                        foreach (char c in (String)this.EditValue)
                        {
                            if ((c == ':' && n_char != 4) || ((!Char.IsDigit(c)) && c != ':'))
                            {
                                erro = true;
                                break;
                            }
                            n_char++;
                        }
                        break;
                    // The five-digit layout accepts several shapes, so the allowed colon index
                    // follows the text length. For length 5 it is 2, for 6 it is 3, for 7 it is 4,
                    // and for any other length it is 5. "12:34", "123:45", "1234:56" and
                    // "12345:67" all pass. These are exactly the positions CompletaValor5 tests
                    // when it decides how to read the digits.
                    case LayoutsHorario.horario5Digitos: //OT 202348
                        if (((String)this.EditValue).Length == 5)
                        {
                            foreach (char c in (String)this.EditValue)
                            {
                                if ((c == ':' && n_char != 2) || ((!Char.IsDigit(c)) && c != ':'))
                                {
                                    erro = true;
                                    break;
                                }
                                n_char++;
                            }
                        }
                        else if (((String)this.EditValue).Length == 6)
                        {
                            foreach (char c in (String)this.EditValue)
                            {
                                if ((c == ':' && n_char != 3) || ((!Char.IsDigit(c)) && c != ':'))
                                {
                                    erro = true;
                                    break;
                                }
                                n_char++;
                            }
                        }
                        else if (((String)this.EditValue).Length == 7)
                        {
                            foreach (char c in (String)this.EditValue)
                            {
                                if ((c == ':' && n_char != 4) || ((!Char.IsDigit(c)) && c != ':'))
                                {
                                    erro = true;
                                    break;
                                }
                                n_char++;
                            }
                        }
                        else
                        {
                            foreach (char c in (String)this.EditValue)
                            {
                                if ((c == ':' && n_char != 5) || ((!Char.IsDigit(c)) && c != ':'))
                                {
                                    erro = true;
                                    break;
                                }
                                n_char++;
                            }
                        }
                        break;
                    default:
                        foreach (char c in (String)this.EditValue)
                        {
                            if ((c == ':' && n_char != 2) || ((!Char.IsDigit(c)) && c != ':'))
                            {
                                erro = true;
                                break;
                            }
                            n_char++;
                        }
                        break;
                }
                // The warning box is modal, so the reset to "" happens after the user dismisses
                // it. The caller's switch then sees length 0.
                if (erro)
                {
                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EditValue = "";
                    cwErro = true;
                }
                else
                    cwErro = false;
            }
        }
        /// <summary>
        /// Entry point for completion and also the target of the recursive calls made by the
        /// length-overflow cases. Each call re-runs the character check on the shortened text
        /// before dispatching again.
        /// </summary>
        private void CompletaValor()
        {
            if (EditValue is String)
            {
                // Must precede the dispatch. The routines below call Int32.Parse on slices and
                // index fixed positions, which is sound only once every character is a digit or a
                // single colon at the permitted index.
                ValidaCaracteres();
                switch (Layout)
                {
                    case LayoutsHorario.horario2DSemValidacao:
                        CompletaValor2DSemValidacao();

                        break;
                    case LayoutsHorario.horario3Digitos: //OT 202348
                        CompletaValor3();
                        break;
                    case LayoutsHorario.horario4Digitos: //OT 202348
                        CompletaValor4();
                        break;
                    case LayoutsHorario.horario5Digitos: //OT 202348
                        CompletaValor5();
                        break;
                    default:
                        CompletaValor2DComValidacao();
                        break;
                }
            }

        }
        /// <summary>
        /// Completes a two-digit time of day, accepting hours 00 to 24 and treating 24 as midnight.
        /// Minutes equal to 60, or a single tens digit of 6, roll into the next hour, and hour 23
        /// rolling over wraps to "00:00". Any hour above 24, or a minute value past the roll-over
        /// point, shows a warning and restores "--:--". The switch is on the length of the raw
        /// text, from zero to five characters.
        /// </summary>
        private void CompletaValor2DComValidacao()
        {
            if ((String)this.EditValue != "--:--")
            {
                switch (((String)this.EditValue).Length)
                {
                    case 0:
                        this.EditValue = "--:--";
                        break;
                    case 1:
                        // A single digit is an hour: "7" becomes "07:00".
                        this.EditValue = "0" + ((String)this.EditValue) + ":00";
                        break;
                    case 2:
                        // Two digits are whole hours: "23" becomes "23:00", "24" becomes "00:00",
                        // and "25" is rejected.
                        if (Int32.Parse((String)this.EditValue) < 24)
                            this.EditValue = ((String)this.EditValue) + ":00";
                        else if (Int32.Parse((String)this.EditValue) == 24)
                            this.EditValue = "00:00";
                        else
                        {
                            MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            EditValue = "--:--";
                        }
                        break;
                    case 3:
                        // Three characters without a colon at index 2 mean two hour digits plus
                        // one tens-of-minutes digit.
                        if (((String)this.EditValue)[2] != ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 24)
                            {
                                // The third digit is the tens of minutes: "125" becomes "12:50". A
                                // 6 means sixty minutes, so "126" becomes "13:00" and "236" wraps
                                // to "00:00". "127" is rejected.
                                if (Int32.Parse(((String)this.EditValue).Substring(2, 1)) < 6)
                                    this.EditValue = ((String)this.EditValue).Substring(0, 2) + ":" + ((String)this.EditValue).Substring(2) + "0";
                                else if (Int32.Parse(((String)this.EditValue).Substring(2, 1)) == 6)
                                    if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 23)
                                        this.EditValue = (Int32.Parse(((String)this.EditValue).Substring(0, 2)) + 1).ToString("00") + ":" + '0' + '0';
                                    else
                                        this.EditValue = "00:00";
                                else
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) == 24)
                            {
                                if (Int32.Parse(((String)this.EditValue).Substring(2, 1)) < 6)
                                    this.EditValue = "00:" + ((String)this.EditValue).Substring(2, 1) + "0";
                                else if (Int32.Parse(((String)this.EditValue).Substring(2, 1)) == 6)
                                    this.EditValue = "01:" + '0' + '0';
                                else
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                            }
                            else
                            {
                                MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                EditValue = "--:--";
                            }
                        }
                        else
                        {
                            // Text ending in the colon, such as "12:", gets zero minutes: "12:00".
                            // "24:" becomes "00:00".
                            if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 24)
                                this.EditValue = ((String)this.EditValue).Substring(0, 2) + ":" + '0' + '0';
                            else if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) == 24)
                                this.EditValue = "00:00";
                            else
                            {
                                MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                EditValue = "--:--";
                            }
                        }
                        break;
                    case 4:
                        // Four characters without a colon at index 2 are four digits, hhmm.
                        if (((String)this.EditValue)[2] != ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 24)
                            {
                                // "1245" becomes "12:45". Exactly 60 rolls over, so "1260" becomes
                                // "13:00" and "2360" becomes "00:00", while "1275" is rejected.
                                if (Int32.Parse(((String)this.EditValue).Substring(2, 2)) < 60)
                                    this.EditValue = ((String)this.EditValue).Substring(0, 2) + ":" + ((String)this.EditValue).Substring(2, 2);
                                else if (Int32.Parse(((String)this.EditValue).Substring(2, 2)) == 60)
                                    if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 23)
                                        this.EditValue = ((Decimal.Parse(((String)this.EditValue).Substring(0, 2)) + 1).ToString("00")) + ":" + '0' + '0';
                                    else
                                        this.EditValue = "00:00";
                                else
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) == 24)
                            {
                                // Hour 24 maps to midnight: "2430" becomes "00:30" and "2460"
                                // becomes "01:00".
                                if (Int32.Parse(((String)this.EditValue).Substring(2, 2)) < 60)
                                    this.EditValue = "00:" + ((String)this.EditValue).Substring(2, 2);
                                else if (Int32.Parse(((String)this.EditValue).Substring(2, 2)) == 60)
                                    this.EditValue = "01:" + '0' + '0';
                                else
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                            }
                            else
                            {
                                MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                EditValue = "--:--";
                            }
                        }
                        else
                        {
                            // With the colon at index 2 the fourth character is a single
                            // tens-of-minutes digit.
                            if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 24)
                            {
                                if (Int32.Parse(((String)this.EditValue).Substring(3, 1)) < 6)
                                    this.EditValue = ((String)this.EditValue).Substring(0, 2) + ((String)this.EditValue).Substring(2, 2) + "0";
                                else if (Int32.Parse(((String)this.EditValue).Substring(3, 1)) == 6)
                                    if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 23)
                                        this.EditValue = ((Decimal.Parse(((String)this.EditValue).Substring(0, 2)) + 1).ToString("00")) + ":" + '0' + '0';
                                    else
                                        this.EditValue = "00:00";
                                else
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) == 24)
                            {
                                if (Int32.Parse(((String)this.EditValue).Substring(3, 1)) < 6)
                                    this.EditValue = "00" + ((String)this.EditValue).Substring(2, 2) + "0";
                                else if (Int32.Parse(((String)this.EditValue).Substring(3, 1)) == 6)
                                    this.EditValue = "01" + ':' + '0' + '0';
                                else
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                            }
                            else
                            {
                                MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                EditValue = "--:--";
                            }
                        }
                        break;
                    case 5:
                        // Five characters without a colon at index 2 must be five digits, since
                        // the check allows a colon only there.
                        if (((String)this.EditValue)[2] != ':')
                        {
                            // Keeps the first four digits and completes again, so "12345" becomes
                            // "1234" and then "12:34"; the fifth digit is discarded.
                            this.EditValue = ((String)this.EditValue).Substring(0, 4);
                            CompletaValor();
                        }
                        else
                        {
                            // A full "hh:mm" is left unchanged when the hour is below 24 and the
                            // minutes are below 60, for example "09:15".
                            if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 24)
                            {
                                // Only values above 60 are rejected; exactly 60 rolls over below,
                                // so "12:60" becomes "13:00" and "23:60" becomes "00:00".
                                if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) > 60)
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                                else if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) == 60)
                                {
                                    if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) < 23)
                                        this.EditValue = ((Decimal.Parse(((String)this.EditValue).Substring(0, 2)) + 1).ToString("00")) + ":" + '0' + '0';
                                    else
                                        this.EditValue = "00:00";
                                }
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(0, 2)) == 24)
                            {
                                if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) > 60)
                                {
                                    MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    EditValue = "--:--";
                                }
                                else if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) == 60)
                                    this.EditValue = "01:00";
                                else
                                    this.EditValue = "00:" + ((String)this.EditValue).Substring(3, 2);
                            }
                            else
                            {
                                MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                EditValue = "--:--";
                            }
                        }
                        break;
                    // Anything longer than five characters, which MaxLength stops at the keyboard
                    // but an assigned value could still reach, is rejected.
                    default:
                        MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        EditValue = "--:--";
                        break;
                }
            }

        }
        /// <summary>
        /// Completes a two-digit value without any range checks on the hour. Minutes of 60 or more,
        /// and a tens digit of 6 or more, are carried into the hour instead of being rejected. It
        /// is reached only for the horario2DSemValidacao layout.
        /// </summary>
        private void CompletaValor2DSemValidacao()
        {
            if ((String)this.EditValue != "--:--")
            {
                switch (((String)EditValue).Length)
                {
                    case 0:
                        this.EditValue = "--:--";
                        break;
                    case 1:
                        this.EditValue = "0" + ((String)this.EditValue) + ":00";
                        break;
                    case 2:
                        // Any two digits become whole hours, for example "99" becomes "99:00".
                        this.EditValue = ((String)EditValue) + ":00";
                        break;
                    case 3:
                        // "125" becomes "12:50"; with a trailing colon, "12:" becomes "12" + ":" +
                        // "00" = "12:00".
                        if (((String)this.EditValue)[2] != ':')
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 2) + ":" + ((String)this.EditValue).Substring(2, 1) + "0";
                        }
                        else
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 2) + ((String)this.EditValue).Substring(2, 1) + "00";
                        }
                        break;
                    case 4:
                        // Four digits hhmm: "1245" becomes "12:45". Exactly 60 adds an hour, so
                        // "1260" becomes "13:00". Larger values carry the excess, so "1275"
                        // becomes "13:15". "2360" becomes "24:00" because nothing caps the hour.
                        if (((String)this.EditValue)[2] != ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(2, 2)) < 60)
                                this.EditValue = ((String)this.EditValue).Substring(0, 2) + ":" + ((String)this.EditValue).Substring(2, 2);
                            else if (Int32.Parse(((String)this.EditValue).Substring(2, 2)) == 60)
                                this.EditValue = (String.Format("{0:00}", Int32.Parse(((String)this.EditValue).Substring(0, 2)) + 1)) + ":" + '0' + '0';
                            else
                                this.EditValue = (String.Format("{0:00}", Int32.Parse(((String)this.EditValue).Substring(0, 2)) + 1)) + ":" + String.Format("{0:00}", (Int32.Parse(((String)this.EditValue).Substring(2, 2)) - 60));
                        }
                        else
                        {
                            // With "hh:d" the digit is tens of minutes: "12:3" becomes "12:30" and
                            // "12:6" becomes "13:00". Above 6 the excess tens are carried, so
                            // "12:8" becomes "13:20".
                            if (Int32.Parse(((String)this.EditValue).Substring(3, 1)) < 6)
                            {
                                this.EditValue = ((String)this.EditValue).Substring(0, 2) + ((String)this.EditValue).Substring(2, 2) + "0";
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(3, 1)) == 6)
                            {
                                this.EditValue = (String.Format("{0:00}", Int32.Parse(((String)this.EditValue).Substring(0, 2)) + 1)) + ":" + '0' + '0';
                            }
                            else
                            {
                                this.EditValue = (String.Format("{0:00}", Int32.Parse(((String)this.EditValue).Substring(0, 2)) + 1)) + ":" + String.Format("{0:0}", (Int32.Parse(((String)this.EditValue).Substring(3, 1)) - 6)) + "0";
                            }
                        }
                        break;
                    case 5:
                        // Five digits are cut to four and completed again, as in the validated
                        // routine. A five-character "hh:mm" falls through with no change at all,
                        // so "12:75" stays as typed.
                        if (((String)this.EditValue)[2] != ':')
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 4);
                            CompletaValor();
                        }
                        break;
                    default:
                        MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        EditValue = "--:--";
                        break;
                }
            }
        }
        //OT 202348
        private void CompletaValor3()
        {
            // Completes a three-digit hour count shown as "hhh:mm" with no upper limit on the
            // hours. Short input is left-padded with zeros, so "7" becomes "007:00", "12" becomes
            // "012:00" and "123" becomes "123:00". Four characters give "1234" → "123:40" or
            // "123:" → "123:00". Five give "12345" → "123:45", "12375" → "124:15" and "123:8" →
            // "124:20", with 60 minutes or a tens digit of 6 adding one hour. Six digits are cut
            // to five and completed again, while "hhh:mm" is left unchanged.
            if ((String)this.EditValue != "---:--")
            {
                switch (((String)EditValue).Length)
                {
                    case 0:
                        this.EditValue = "---:--";
                        break;
                    case 1:
                        this.EditValue = "00" + ((String)this.EditValue) + ":00";
                        break;
                    case 2:
                        this.EditValue = "0" + ((String)this.EditValue) + ":00";
                        break;
                    case 3:
                        this.EditValue = ((String)EditValue) + ":00";

                        break;
                    case 4:
                        // The check allows a colon only at index 3 in this layout, so that is the
                        // only position tested.
                        if (((String)this.EditValue)[3] != ':')
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 3) + ":" + ((String)this.EditValue).Substring(3, 1) + "0";
                        }
                        else
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 3) + ((String)this.EditValue).Substring(3, 1) + "00";
                        }
                        break;
                    case 5:
                        if (((String)this.EditValue)[3] != ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) < 60)
                                this.EditValue = ((String)this.EditValue).Substring(0, 3) + ":" + ((String)this.EditValue).Substring(3, 2);
                            else if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) == 60)
                                this.EditValue = (String.Format("{0:000}", Int32.Parse(((String)this.EditValue).Substring(0, 3)) + 1)) + ":" + '0' + '0';
                            else
                                this.EditValue = (String.Format("{0:000}", Int32.Parse(((String)this.EditValue).Substring(0, 3)) + 1)) + ":" + String.Format("{0:00}", (Int32.Parse(((String)this.EditValue).Substring(3, 2)) - 60));
                        }
                        else
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(4, 1)) < 6)
                            {
                                this.EditValue = ((String)this.EditValue).Substring(0, 3) + ((String)this.EditValue).Substring(3, 2) + "0";
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(4, 1)) == 6)
                            {
                                this.EditValue = (String.Format("{0:000}", Int32.Parse(((String)this.EditValue).Substring(0, 3)) + 1)) + ":" + '0' + '0';
                            }
                            else
                            {
                                this.EditValue = (String.Format("{0:000}", Int32.Parse(((String)this.EditValue).Substring(0, 3)) + 1)) + ":" + String.Format("{0:0}", (Int32.Parse(((String)this.EditValue).Substring(4, 1)) - 6)) + "0";
                            }
                        }
                        break;
                    case 6:
                        // "123456" becomes "12345" and then "123:45"; the sixth digit is dropped.
                        if (((String)this.EditValue)[3] != ':')
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 5);
                            CompletaValor();
                        }
                        break;
                    default:
                        MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        EditValue = "---:--";
                        break;
                }
            }

        }
        //OT 202348
        private void CompletaValor4()
        {
            // Same scheme as the three-digit routine with four hour digits and the colon at index
            // 4. "7" becomes "0007:00" and "1234" becomes "1234:00". Five characters give "12345"
            // → "1234:50" or "1234:" → "1234:00". Six give "123445" → "1234:45", "123475" →
            // "1235:15" and "1234:8" → "1235:20". Seven digits are cut to six and completed again,
            // and a full "hhhh:mm" is kept unchanged.
            if ((String)this.EditValue != "----:--")
            {
                switch (((String)EditValue).Length)
                {
                    case 0:
                        this.EditValue = "----:--";
                        break;
                    case 1:
                        this.EditValue = "000" + ((String)this.EditValue) + ":00";
                        break;
                    case 2:
                        this.EditValue = "00" + ((String)this.EditValue) + ":00";
                        break;
                    case 3:
                        this.EditValue = "0" + ((String)this.EditValue) + ":00";

                        break;
                    case 4:
                        this.EditValue = ((String)EditValue) + ":00";
                        break;
                    case 5:
                        if (((String)this.EditValue)[4] != ':')
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 4) + ":" + ((String)this.EditValue).Substring(4, 1) + "0";
                        }
                        else
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 4) + ((String)this.EditValue).Substring(4, 1) + "00";
                        }
                        break;
                    case 6:
                        if (((String)this.EditValue)[4] != ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(4, 2)) < 60)
                                this.EditValue = ((String)this.EditValue).Substring(0, 4) + ":" + ((String)this.EditValue).Substring(4, 2);
                            else if (Int32.Parse(((String)this.EditValue).Substring(4, 2)) == 60)
                                this.EditValue = (String.Format("{0:0000}", Int32.Parse(((String)this.EditValue).Substring(0, 4)) + 1)) + ":" + '0' + '0';
                            else
                                this.EditValue = (String.Format("{0:0000}", Int32.Parse(((String)this.EditValue).Substring(0, 4)) + 1)) + ":" + String.Format("{0:00}", (Int32.Parse(((String)this.EditValue).Substring(4, 2)) - 60));
                        }
                        else
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(5, 1)) < 6)
                            {
                                this.EditValue = ((String)this.EditValue).Substring(0, 4) + ((String)this.EditValue).Substring(4, 2) + "0";
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(5, 1)) == 6)
                            {
                                this.EditValue = (String.Format("{0:0000}", Int32.Parse(((String)this.EditValue).Substring(0, 4)) + 1)) + ":" + '0' + '0';
                            }
                            else
                            {
                                this.EditValue = (String.Format("{0:0000}", Int32.Parse(((String)this.EditValue).Substring(0, 4)) + 1)) + ":" + String.Format("{0:0}", (Int32.Parse(((String)this.EditValue).Substring(5, 1)) - 6)) + "0";
                            }
                        }
                        break;
                    case 7:
                        if (((String)this.EditValue)[4] != ':')
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 6);
                            CompletaValor();
                        }
                        break;
                    default:
                        MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        EditValue = "----:--";
                        break;
                }
            }
        }
        //OT 202348
        private void CompletaValor5()
        {
            // Completes a five-digit hour count "hhhhh:mm". The position of any colon, which the
            // character check ties to the text length, decides whether the text before it is hours
            // or whether the trailing digits are minutes. Every result is padded to five hour
            // digits. When a carried hour would exceed 99999, the placeholder is restored instead.
            if ((String)this.EditValue != "----:--")
            {
                switch (((String)this.EditValue).Length)
                {
                    case 0:
                        this.EditValue = "-----:--";
                        break;
                    case 1:
                        // One to four digits are whole hours: "7" becomes "00007:00" and "1234"
                        // becomes "01234:00".
                        this.EditValue = "0000" + ((String)this.EditValue) + ":00";
                        break;
                    case 2:
                        this.EditValue = "000" + ((String)this.EditValue) + ":00";
                        break;
                    case 3:
                        this.EditValue = "00" + ((String)this.EditValue) + ":00";

                        break;
                    case 4:
                        this.EditValue = "0" + ((String)this.EditValue) + ":00";
                        break;
                    case 5:
                        // "hh:mm" is widened to five hour digits: "12:34" becomes "00012:34",
                        // "12:60" becomes "00013:00" and "12:75" becomes "00013:15".
                        if (((String)this.EditValue)[2] == ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) < 60)
                                this.EditValue = "000" + ((String)this.EditValue);
                            else if (Int32.Parse(((String)this.EditValue).Substring(3, 2)) == 60)
                                this.EditValue = (String.Format("{0:00000}", Int32.Parse(((String)this.EditValue).Substring(0, 2)) + 1)) + ":" + '0' + '0';
                            else
                                this.EditValue = (String.Format("{0:00000}", Int32.Parse(((String)this.EditValue).Substring(0, 2)) + 1)) + ":" + String.Format("{0:00}", (Int32.Parse(((String)this.EditValue).Substring(3, 2)) - 60));
                        }
                        else
                        {
                            // Five plain digits are whole hours here, unlike the other layouts
                            // where trailing digits become minutes: "12345" becomes "12345:00".
                            this.EditValue = ((String)this.EditValue) + ":00";
                        }
                        break;
                    case 6:
                        // "hhh:mm": "123:45" becomes "00123:45", and 60 or more minutes carry, so
                        // "123:75" becomes "00124:15".
                        if (((String)this.EditValue)[3] == ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(4, 2)) < 60)
                                this.EditValue = "00" + ((String)this.EditValue).Substring(0, 3) + ":" + ((String)this.EditValue).Substring(4, 2);
                            else if (Int32.Parse(((String)this.EditValue).Substring(4, 2)) == 60)
                                this.EditValue = (String.Format("{0:00000}", Int32.Parse(((String)this.EditValue).Substring(0, 3)) + 1)) + ":" + '0' + '0';
                            else
                                this.EditValue = (String.Format("{0:00000}", Int32.Parse(((String)this.EditValue).Substring(0, 3)) + 1)) + ":" + String.Format("{0:00}", (Int32.Parse(((String)this.EditValue).Substring(4, 2)) - 60));
                        }
                        else if (((String)this.EditValue)[5] != ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(5, 1)) < 6)
                            {
                                this.EditValue = ((String)this.EditValue).Substring(0, 5) + ":" + ((String)this.EditValue).Substring(5, 1) + "0";
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(5, 1)) == 6)
                            {
                                // A tens digit of 6 adds an hour, so "123456" becomes "12346:00".
                                // At "999996" the sum reaches 100000, so the placeholder is
                                // restored, and the break leaves the switch before the formatted
                                // assignment.
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 5)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                this.EditValue = (String.Format("{0:00000}", temp)) + ":" + '0' + '0';
                            }
                            else
                            {
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 5)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                // Above 6 the excess tens are carried: "123457" becomes
                                // "12346:10".
                                this.EditValue = String.Format("{0:00000}", temp) + ":" + String.Format("{0:0}", (Int32.Parse(((String)this.EditValue).Substring(5, 1)) - 6)) + "0";
                            }

                        }
                        else
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 5) + ((String)this.EditValue).Substring(5, 1) + "00";
                        }
                        break;
                    case 7:
                        // "hhhh:mm": "1234:45" becomes "01234:45" and "1234:75" becomes
                        // "01235:15".
                        if (((String)this.EditValue)[4] == ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(5, 2)) < 60)
                                this.EditValue = "0" + ((String)this.EditValue);
                            else if (Int32.Parse(((String)this.EditValue).Substring(5, 2)) == 60)
                            {
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 4)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                this.EditValue = (String.Format("{0:00000}", temp)) + ":" + '0' + '0';
                            }
                            else
                            {
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 4)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                this.EditValue = (String.Format("{0:00000}", temp)) + ":" + String.Format("{0:00}", (Int32.Parse(((String)this.EditValue).Substring(5, 2)) - 60));
                            }

                        }
                        else if (((String)this.EditValue)[5] != ':')
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(5, 2)) < 60)
                                this.EditValue = ((String)this.EditValue).Substring(0, 5) + ":" + ((String)this.EditValue).Substring(5, 2);
                            else if (Int32.Parse(((String)this.EditValue).Substring(5, 2)) == 60)
                            {
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 5)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                this.EditValue = (String.Format("{0:00000}", temp)) + ":" + '0' + '0';
                            }
                            else
                            {
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 5)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                this.EditValue = (String.Format("{0:00000}", temp)) + ":" + String.Format("{0:00}", (Int32.Parse(((String)this.EditValue).Substring(5, 2)) - 60));
                            }
                        }
                        else
                        {
                            if (Int32.Parse(((String)this.EditValue).Substring(6, 1)) < 6)
                            {
                                this.EditValue = ((String)this.EditValue).Substring(0, 5) + ((String)this.EditValue).Substring(5, 2) + "0";
                            }
                            else if (Int32.Parse(((String)this.EditValue).Substring(6, 1)) == 6)
                            {
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 5)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                this.EditValue = (String.Format("{0:00000}", temp)) + ":" + '0' + '0';
                            }
                            else
                            {
                                Int32 temp = Int32.Parse(((String)this.EditValue).Substring(0, 5)) + 1;
                                if (temp > 99999)
                                {
                                    this.EditValue = "-----:--";
                                    break;

                                }
                                this.EditValue = (String.Format("{0:00000}", temp) + ":" + String.Format("{0:0}", (Int32.Parse(((String)this.EditValue).Substring(6, 1)) - 6)) + "0");
                            }
                        }
                        break;
                    case 8:
                        // Eight plain digits are cut to seven and completed again, so "12345678"
                        // becomes "1234567" and then "12346:07". A full "hhhhh:mm" is left
                        // unchanged.
                        if (((String)this.EditValue)[5] != ':')
                        {
                            this.EditValue = ((String)this.EditValue).Substring(0, 7);
                            CompletaValor();
                        }
                        break;
                    default:
                        // Longer text cannot come from typing because MaxLength is 8, but an
                        // assigned value can; it is warned about and reset.
                        MessageBox.Show("Horário inválido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        EditValue = "-----:--";
                        break;
                }
            }

        }
    }
}
