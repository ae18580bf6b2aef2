/*
 * DevExpress button preset to 24 by 20 pixels, with caption "..." and left out of the tab order.
 */
namespace Componentes.devexpress
{
    public class valtano_DevButton : DevExpress.XtraEditors.SimpleButton
    {
        public valtano_DevButton()
        {
            base.Size = new System.Drawing.Size(24, 20);
            base.TabStop = false;
            base.Text = "...";
        }
    }
}
