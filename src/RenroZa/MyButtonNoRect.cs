using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A button that never draws the focus rectangle and does not take the focus when clicked.
    /// </summary>
    public class MyButtonNoRect : Button
    {
        public MyButtonNoRect()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override bool ShowFocusCues => false;
    }
}
