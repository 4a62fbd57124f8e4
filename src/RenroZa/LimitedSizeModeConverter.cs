/*
 * Property-grid converter for PictureBoxSizeMode that limits the drop-down to Normal,
 * StretchImage, CenterImage and Zoom. Because the values are exclusive, only those modes can be
 * chosen.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Offers only the image size modes that ImageLayer.Draw handles.
    /// </summary>
    public class LimitedSizeModeConverter : EnumConverter
    {
        public LimitedSizeModeConverter() : base(typeof(PictureBoxSizeMode)) { }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) =>
            new StandardValuesCollection(new[] { PictureBoxSizeMode.Normal, PictureBoxSizeMode.StretchImage, PictureBoxSizeMode.CenterImage, PictureBoxSizeMode.Zoom });

        /// <summary>
        /// True means only the listed modes can be chosen, not any other typed value.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
    }
}
