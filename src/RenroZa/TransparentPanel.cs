using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// A see-through panel laid over a tile to catch its mouse events; the controls beneath stay
    /// visible because it paints no background.
    /// </summary>
    public class TransparentPanel : Panel
    {
        private const int WS_EX_TRANSPARENT = 0x20;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
