/*
 * Property-grid converter for image properties: it shows "(image)" when the value is an Image and
 * "(none)" otherwise. It disables expansion, so no sub-properties are listed. Other conversions go
 * to ImageConverter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace RenroZa
{
    /// <summary>
    /// Shows an image property as "(image)" or "(none)" without expandable sub-properties.
    /// </summary>
    public class HideImagePropertiesConverter : ImageConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => false;

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only string output is replaced; other target types use the base conversion.
            if (destinationType == typeof(string))
                return value is Image ? "(image)" : "(none)";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
