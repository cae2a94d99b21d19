/*
 * Draws a combo box with a custom border. After the normal paint handling of each WM_PAINT, it
 * draws a one-pixel rectangle in BorderColor around the control and a vertical line before the
 * drop-down button, except in Simple style. Setting BorderColor invalidates the control, so it
 * repaints in the new colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Custom_ComboBox
{
    public class FlatCombo : ComboBox
    {
        private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
        private const int WM_PAINT = 0x0F;
        private Color borderColor = Color.Blue;
        public Color BorderColor
        {
            get {
                return borderColor;
            }
            set
            {
                borderColor = value;
                this.Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.DropDownStyle != ComboBoxStyle.Simple)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    using (Pen p = new Pen(BorderColor))
                    {
                        g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                        // Popup flat style moves the separator one pixel left; for example, Width
                        // 120 and buttonWidth 17 put the line at x 102 instead of 103.
                        int xborder = this.FlatStyle == FlatStyle.Popup ? 1 : 0;
                        g.DrawLine( p, this.Width - buttonWidth - xborder, 0, this.Width - buttonWidth - xborder, this.Height);
                    }
                }
            }
        }
    }
}
