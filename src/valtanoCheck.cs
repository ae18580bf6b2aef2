/*
 * Checkbox whose toByte method reports the Checked state as 1 or 0.
 */
using System.Windows.Forms;

namespace Componentes
{
    public class valtanoCheck : System.Windows.Forms.CheckBox
    {

        public byte toByte()
        {
            // Checked is also true for an indeterminate box, so that state yields 1.
            if (this.Checked)
                return 1;
            else
                return 0;
        }

        public valtanoCheck()
        {

        }

    }
}
