/*
 * Contract for objects whose bounds are set from a System.Drawing Rectangle.
 */
using System.Drawing;

namespace RenroZa
{
    public interface IResizable
    {
        void SetBounds(Rectangle r);
    }
}
