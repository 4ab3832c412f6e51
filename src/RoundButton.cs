/*
 * Clips a standard button to an ellipse filling its client area, rebuilding the Region on each
 * paint so resizing keeps the round shape.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DM2App
{
    public class RoundButton : Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (GraphicsPath GP = new GraphicsPath())
            {
                GP.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
                Region = new Region(GP);
            }
            base.OnPaint(e);
        }
    }
}
