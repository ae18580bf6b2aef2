/*
 * Standard Windows Forms button preset to 24 by 20 pixels, with caption "...", a visual-style
 * background and no tab stop.
 */
namespace Componentes
{
    public class valtanoButton : System.Windows.Forms.Button
    {
        public valtanoButton()
        {
            this.Size          = new System.Drawing.Size(24, 20);
            this.UseVisualStyleBackColor = true;
            this.TabStop       = false;
            this.Text          = "...";
        }
    }
}
