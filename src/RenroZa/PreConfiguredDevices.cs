/*
 * Persists the list of default BLE devices as Bles.xml beside the executable using XmlSerializer,
 * and reads it back on load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RenroZa
{
    [Serializable()]
    public class CDefaultBles
    {
        public List<CDefaultBle> Bles
        {
            get;
            set;
        }

        public CDefaultBles()
        {
            // Bles starts empty, so a new or fallback instance can be enumerated and serialized
            // straight away.
            Bles = new List<CDefaultBle>();
        }

        public static void SaveDefaultBles(CDefaultBles options)
        {
            string filename = System.Windows.Forms.Application.StartupPath + "\\Bles.xml";

            // StreamWriter overwrites any existing Bles.xml rather than appending to it.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filename))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CDefaultBles));
                serializer.Serialize(writer, options);
                writer.Flush();
            }
        }

        public static CDefaultBles Load()
        {
            string filename = System.Windows.Forms.Application.StartupPath + "\\Bles.xml";
            // Any exception, such as a missing file or malformed XML, is swallowed and an empty
            // container is returned, so loading never throws to the caller.
            try
            {
                using (System.IO.FileStream fs = System.IO.File.OpenRead(filename))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(CDefaultBles));
                    CDefaultBles options = (serializer.Deserialize(fs) as CDefaultBles);

                    return options;
                }
            }
            catch
            {
            }

            return new CDefaultBles();
        }
    }

    [Serializable()]
    public class CDefaultBle
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// The public parameterless constructor lets XmlSerializer create entries while reading.
        /// </summary>
        public CDefaultBle()
        {

        }
    }
}
