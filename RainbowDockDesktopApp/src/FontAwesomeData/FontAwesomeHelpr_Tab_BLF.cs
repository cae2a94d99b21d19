/*
 * The small presence-dot images of a BLF user tile (the 13x13 lbl_RainbowStatus), drawn with
 * System.Drawing: a grey "times" circle (offline or unknown), a filled circle of a given colour
 * (online, away, busy) and a red filled circle with a white minus (do not disturb).
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RainbowDockDesktopApp.FontAwesomeData
{
    public static class FontAwesomeHelpr_Tab_BLF
    {
        private const int Size = 12;

        public static Image GetImage_FW_Times_Gray()
        {
            Bitmap bmp = NewImage(out Graphics g);
            using (g)
            using (Pen pen = new Pen(Color.Gray, 1.5f))
            {
                g.DrawEllipse(pen, 1, 1, Size - 2, Size - 2);
                g.DrawLine(pen, 4, 4, Size - 4, Size - 4);
                g.DrawLine(pen, Size - 4, 4, 4, Size - 4);
            }
            return bmp;
        }

        public static Image GetImage_FW_Circle_Filled(Color color)
        {
            Bitmap bmp = NewImage(out Graphics g);
            using (g)
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, 0, 0, Size - 1, Size - 1);
            }
            return bmp;
        }

        public static Image GetImage_FW_MinusCircle_Filled_Red()
        {
            Bitmap bmp = NewImage(out Graphics g);
            using (g)
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, 1, 2)))
            using (Pen pen = new Pen(Color.White, 2f))
            {
                g.FillEllipse(brush, 0, 0, Size - 1, Size - 1);
                g.DrawLine(pen, 3, Size / 2f - 0.5f, Size - 4, Size / 2f - 0.5f);
            }
            return bmp;
        }

        private static Bitmap NewImage(out Graphics g)
        {
            Bitmap bmp = new Bitmap(Size, Size);
            g = Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Color.Transparent);
            return bmp;
        }
    }
}
