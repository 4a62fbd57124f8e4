/*
 * Stores a default chart background and label color pair as XML in DefaultChartColor.xml under the
 * application's startup path. Save copies System.Drawing colors into ColorRGB objects with public
 * integer properties that XmlSerializer can write. Load reads the same file back and falls back to
 * a white background with black labels if the file is missing, unreadable or not of this type.
 */
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace RenroZa
{
    public class CDefaultChartColor
    {
        public ColorRGB BackColor { get; set; }
        public ColorRGB LabelColor { get; set; }

        /// <summary>
        /// These defaults are also what Load returns when reading fails.
        /// </summary>
        public CDefaultChartColor()
        {
            BackColor = ColorRGB.ToColorRGB(Color.White);
            LabelColor = ColorRGB.ToColorRGB(Color.Black);
        }

        public static void Save(Color backGround, Color labels)
        {
            CDefaultChartColor l_defaultChartColor = new CDefaultChartColor();
            l_defaultChartColor.BackColor = new ColorRGB(backGround.R, backGround.G, backGround.B, backGround.A);
            l_defaultChartColor.LabelColor = new ColorRGB(labels.R, labels.G, labels.B, labels.A);
            Save(l_defaultChartColor);
        }

        public static void Save(CDefaultChartColor options)
        {
            // The StreamWriter constructor used below replaces any existing file at this path.
            string l_filename = System.Windows.Forms.Application.StartupPath + @"\DefaultChartColor.xml";

            using (StreamWriter l_sw = new StreamWriter(l_filename))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CDefaultChartColor));

                serializer.Serialize(l_sw, options);
                l_sw.Flush();
            }
        }
        
        public static CDefaultChartColor Load()
        {
            CDefaultChartColor l_defaultChartColor = new CDefaultChartColor();
            string l_filename = System.Windows.Forms.Application.StartupPath + @"\DefaultChartColor.xml";

            try
            {
                using (FileStream l_fs = File.OpenRead(l_filename))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(CDefaultChartColor));

                    // If the root does not deserialize to this type, 'as' yields null; the throw
                    // hands that case to the empty catch, so the defaults are returned.
                    l_defaultChartColor = serializer.Deserialize(l_fs) as CDefaultChartColor;

                    if (l_defaultChartColor == null)
                    {
                        throw new System.Exception();
                    }

                    return l_defaultChartColor;
                }
            }
            catch
            {
            }
            return new CDefaultChartColor();
        }
    }

    public class ColorRGB
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int A { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when
        /// deserializing.
        /// </summary>
        public ColorRGB()
        {

        }

        public ColorRGB(int l_r, int l_g, int l_b, int l_a)
        {
            R = l_r;
            G = l_g;
            B = l_b;
            A = l_a;
        }

        public static ColorRGB ToColorRGB(Color c)
        {
            return new ColorRGB() { R = c.R, G = c.G, B = c.B, A = c.A };
        }
    }
}
