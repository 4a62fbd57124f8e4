using System.Windows.Forms;

namespace RenroZa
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

namespace CustomControls
{
    /// <summary>
    /// The name Form_Dashboard.Designer.cs uses for the same button.
    /// </summary>
    public class MyButtonNoRect : RenroZa.MyButtonNoRect { }
}
