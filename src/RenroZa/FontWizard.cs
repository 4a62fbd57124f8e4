/*
 * Draws text centred in a control, using a bold font scaled so that a reference string fits the
 * client area. OnPaint sizes the font through FlexFont and then draws the real text at that size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    public class FontWizard
    {
        public static Font FlexFont(Graphics g, float minFontSize, float maxFontSize, Size layoutSize, string s, Font f, out SizeF extent)
        {
            // Equal bounds force the font to that one size. With max at or below min, no scaling
            // is done and f is returned after a single measurement.
            if (maxFontSize == minFontSize)
                f = new Font(f.FontFamily, minFontSize, f.Style);
            extent = g.MeasureString(s, f);
            if (maxFontSize <= minFontSize)
                return f;
            float hRatio = layoutSize.Height / extent.Height;
            float wRatio = layoutSize.Width / extent.Width;
            // The smaller ratio keeps both dimensions inside the layout: a 100x40 area and a
            // 200x20 extent give ratios 2 and 0.5, so a 20.25 font becomes 10.125.
            float ratio = (hRatio < wRatio) ? hRatio : wRatio;
            float newSize = f.Size * ratio;

            if (newSize < minFontSize)
                newSize = minFontSize;
            else if (newSize > maxFontSize)
                newSize = maxFontSize;
            f = new Font(f.FontFamily, newSize, f.Style);
            extent = g.MeasureString(s, f);
            return f;
        }

        public static void OnPaint(Object sender, PaintEventArgs e, float max, string refText, string text, Color color)
        {
            Control control = sender as Control;

            if (control == null)
                return;

            control.Text = string.Empty;

            Rectangle layoutRectangle = control.ClientRectangle;
            // The "--.--" placeholder is sized by its own text instead of by the reference text.
            refText = (text == "--.--") ? text : refText;
            using (Font f = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold))
            {
                SizeF extent;
                using (Font fitted = FlexFont(e.Graphics, 5, max, layoutRectangle.Size, refText, f, out extent))
                {
                    PointF p = new PointF((layoutRectangle.Width - extent.Width) / 2, (layoutRectangle.Height - extent.Height) / 2);
                    using (var brush = new SolidBrush(color))
                        e.Graphics.DrawString(text.PadLeft(text.Length + (int)Math.Floor((decimal)(refText.Length - text.Length) / 2), ' '), fitted, brush, p);
                }
            }
        }
    }
}
