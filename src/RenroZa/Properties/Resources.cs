/*
 * Each bitmap property looks up the resource entry whose key is the property's own name (through
 * nameof), via one ResourceManager built on first use, and casts what comes back to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace RenroZa.Properties
{
    // The program's bitmaps, read from the embedded Properties/Resources.resx (RenroZa.Properties.Resources.resources).
    internal static class Resources
    {
        /// <summary>
        /// Created lazily by ResourceManager below and then reused for every later lookup.
        /// </summary>
        static ResourceManager rm;
        /// <summary>
        /// The base name must match the embedded .resources name, and the assembly is the one
        /// holding this class; with a wrong base name, lookups throw
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager => rm ?? (rm = new ResourceManager("RenroZa.Properties.Resources", typeof(Resources).Assembly));
        /// <summary>
        /// GetObject returns null for an unknown key, which the cast passes through as a null
        /// Bitmap; an entry of another type makes the cast throw InvalidCastException.
        /// </summary>
        static Bitmap Get(string name) => (Bitmap)ResourceManager.GetObject(name);

        /// <summary>
        /// Because nameof supplies the key, renaming a property also renames the entry it asks for,
        /// so the .resx key must change with it.
        /// </summary>
        internal static Bitmap alarm32 => Get(nameof(alarm32));
        internal static Bitmap arrowLeft => Get(nameof(arrowLeft));
        internal static Bitmap arrowRight => Get(nameof(arrowRight));
        internal static Bitmap btnNewAddNote_BackgroundImage => Get(nameof(btnNewAddNote_BackgroundImage));
        internal static Bitmap btnNewSaveTest_BackgroundImage => Get(nameof(btnNewSaveTest_BackgroundImage));
        internal static Bitmap btnNewSavedFiles_BackgroundImage => Get(nameof(btnNewSavedFiles_BackgroundImage));
        internal static Bitmap circle16_1 => Get(nameof(circle16_1));
        internal static Bitmap colorPicker => Get(nameof(colorPicker));
        internal static Bitmap design32_2 => Get(nameof(design32_2));
        internal static Bitmap download32 => Get(nameof(download32));
        internal static Bitmap exit32 => Get(nameof(exit32));
        internal static Bitmap gototest32 => Get(nameof(gototest32));
        internal static Bitmap icon_connected32 => Get(nameof(icon_connected32));
        internal static Bitmap icon_files32 => Get(nameof(icon_files32));
        internal static Bitmap icon_home32 => Get(nameof(icon_home32));
        internal static Bitmap icon_save16 => Get(nameof(icon_save16));
        internal static Bitmap icon_search24 => Get(nameof(icon_search24));
        internal static Bitmap icon_search32 => Get(nameof(icon_search32));
        internal static Bitmap icon_settings32 => Get(nameof(icon_settings32));
        internal static Bitmap meter32 => Get(nameof(meter32));
        internal static Bitmap min32 => Get(nameof(min32));
        internal static Bitmap pause24 => Get(nameof(pause24));
        internal static Bitmap pdf32 => Get(nameof(pdf32));
        internal static Bitmap redCircle24 => Get(nameof(redCircle24));
        internal static Bitmap refresh16 => Get(nameof(refresh16));
        internal static Bitmap reset2_32 => Get(nameof(reset2_32));
        internal static Bitmap save2_32 => Get(nameof(save2_32));
        internal static Bitmap scrollicon => Get(nameof(scrollicon));
        internal static Bitmap singleChart16 => Get(nameof(singleChart16));
        internal static Bitmap threepoints => Get(nameof(threepoints));
        internal static Bitmap trend32 => Get(nameof(trend32));
        internal static Bitmap trigger32 => Get(nameof(trigger32));
        /// <summary>
        /// Each access performs a fresh lookup; nothing in this class keeps the returned bitmap.
        /// </summary>
        internal static Bitmap wllogoNew => Get(nameof(wllogoNew));
    }
}
