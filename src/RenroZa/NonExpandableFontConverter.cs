/*
 * Stops the property grid from expanding fonts into their sub-properties.
 */
using System.ComponentModel;
using System.Drawing;

namespace RenroZa
{
    public class NonExpandableFontConverter : FontConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => false;
    }
}
