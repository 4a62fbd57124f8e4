/*
 * Saves and restores recorded tests and other program data on disk under the application folder. A
 * test is saved as the folder Tests\<start day as yyyyMMdd>\<test name>. That folder holds
 * details.xml, the CTest summary that LoadTestsDetailsByDate scans, and test.dat, the whole
 * CSensorLogic graph written by BinaryFormatter and gzip-compressed. With SerializeN it also holds
 * one ZeroFormatter file of readings per sensor. DeSerializeN reverses SerializeN: it rebuilds the
 * graph from test.dat and then refills each sensor's readings from its own file. Every
 * BinaryFormatter read goes through TestFileBinder, and Compress and Decompress wrap the binary
 * data in gzip.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZeroFormatter;



namespace RenroZa
{
    public static class ObjectSerialize
    {
        /// <summary>
        /// Saves a test in the split format. It returns a one-byte array as a success mark, whose
        /// content carries no data, or null when obj is null or any step throws. Files written
        /// before a failure stay on disk.
        /// </summary>
        public static byte[] SerializeN(this CSensorLogic obj)
        {

            try
            {

                if (obj == null)
                {
                    return null;
                }
                // The folder name combines the start day and the test name. Two tests with the
                // same name started on the same day therefore share one folder and overwrite each
                // other's files.
                var sBaseDir = Application.StartupPath + "\\Tests\\" + obj.StartTime.ToString("yyyyMMdd") + "\\" + obj.TestName;
                Directory.CreateDirectory(sBaseDir);
                string details = sBaseDir + "\\details.xml";
                // In the CTest summary, start and stop times are stored as yyyyMMddHHmmss text and
                // the duration as text.
                var test = new CTest(obj.TestName
                                    , obj.TestComments
                                    , obj.StartTime.ToString("yyyyMMddHHmmss")
                                    , obj.StopTime.ToString("yyyyMMddHHmmss")
                                    , obj.DurationSeconds.ToString()
                                    , obj.Annotations, obj.StartTime);
                // Assigned before the object graph is serialized below, so it is part of the state
                // reachable from obj when test.dat is written.
                obj.mTest = test;

               

                using (StreamWriter writeStream = new StreamWriter(details))
                {
                    XmlSerializer sw = new XmlSerializer(typeof(CTest));
                    sw.Serialize(writeStream, test);
                    writeStream.Flush();
                }

                // serializar los sensores
                obj.sensorNames = obj.dSensors.Values.Select(x => x.SensorName).ToList<string>();
                // Each sensor gets <SensorName>.dat, created or truncated. The loop is parallel,
                // but WriteBytes holds one static lock while it converts and writes, so only one
                // sensor's data is handled at a time. After each file a full collection with
                // large-object-heap compaction runs. CompactOnce resets itself after that
                // collection, so it has to be set again each time.
                Parallel.ForEach(obj.dSensors.Values, sensor =>
                {
                    using (var fs = new FileStream(sBaseDir + "\\" + sensor.SensorName + ".dat", FileMode.Create, System.IO.FileAccess.ReadWrite))
                    {
                        WriteBytes(fs, sensor);
                        System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                        GC.Collect();
                    }



                });

                // The graph is compressed fully in memory first, so test.dat is only opened once
                // the bytes are ready.
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, obj);
                    var dataCompress = Compress(ms.ToArray());
                    using (var fs = new FileStream(sBaseDir + "\\test.dat", FileMode.Create, System.IO.FileAccess.Write))
                    {

                        fs.Write(dataCompress, 0, dataCompress.Length);
                    }
                }


                return new byte[1];
            }
            catch (Exception)
            {
                return null;

            }
        }
        /// <summary>
        /// Writes one sensor's readings as a ZeroFormatter dictionary, keeping each key and mapping
        /// it to a tuple of DateTime ticks and value. Ticks keep the time to 100 ns but not the
        /// DateTime kind, so times read back have an unspecified kind. InternalDeSerializeN takes
        /// this same lock when it replaces dPairVal.
        /// </summary>
        private static void WriteBytes(System.IO.FileStream fs, CSensor sensor)
        {

            lock (CSensor._lockerSensor)
            {
                var data = ZeroFormatterSerializer.Serialize(sensor.dPairVal.ToDictionary(x => x.Key, x => new Tuple<long, double>(x.Value.dt.Ticks, x.Value.Val)));
                fs.Write(data, 0, data.Length);
            }




        }
        /// <summary>
        /// Loads a test saved by SerializeN, given the path of its test.dat, then forces a
        /// compacting full collection to free the large temporary buffers. Exceptions from reading
        /// or decoding are not caught here and reach the caller.
        /// </summary>
        public static CSensorLogic DeSerializeN(string sFileName)
        {
            CSensorLogic obj = InternalDeSerializeN(sFileName);
            System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect();
            return obj;

        }
        /// <summary>
        /// Decompresses test.dat and deserializes the CSensorLogic through TestFileBinder. It then
        /// reads &lt;key&gt;.dat from the same folder for each key of dSensors. This relies on each
        /// key equalling the SensorName that named the file on save. A missing sensor file throws
        /// FileNotFoundException.
        /// </summary>
        private static CSensorLogic InternalDeSerializeN(string sFileName)
        {

            CSensorLogic obj = null;
            var dirpath = Path.GetDirectoryName(sFileName);

            var alltest = File.ReadAllBytes(sFileName);
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                var decompressed = Decompress(alltest);
                ms.Write(decompressed, 0, decompressed.Length);
                ms.Seek(0, SeekOrigin.Begin);
                formatter.Binder = new TestFileBinder();
                obj = (CSensorLogic)formatter.Deserialize(ms);

                foreach (var item in obj.dSensors.Keys)
                {
                    var allBytes = File.ReadAllBytes(dirpath + "\\" + item + ".dat");
                    // Readings are read back as a dictionary keyed by int. Each tuple's ticks are
                    // turned back into a DateTime when the CPairVal values are rebuilt below.
                    var readings = ZeroFormatterSerializer.Deserialize<Dictionary<int, Tuple<long, double>>>(allBytes);
                    lock(CSensor._lockerSensor)
                    {
                        obj.dSensors[item].dPairVal = readings.ToDictionary(y => y.Key, y => new CPairVal(new DateTime(y.Value.Item1),y.Value.Item2));
                    }

                   
                }



            }


            return obj;
        }
        /// <summary>
        /// Saves the test like SerializeN but without per-sensor files, so everything lives in
        /// test.dat. Returns the compressed bytes written, or null on a null argument or any
        /// exception.
        /// </summary>
        public static byte[] Serialize(this CSensorLogic obj)
        {

            try
            {

                if (obj == null)
                {
                    return null;
                }
                var sBaseDir = Application.StartupPath + "\\Tests\\" + obj.StartTime.ToString("yyyyMMdd") + "\\" + obj.TestName;
                Directory.CreateDirectory(sBaseDir);
                string details = sBaseDir + "\\details.xml";
                var test = new CTest(obj.TestName
                                    , obj.TestComments
                                    , obj.StartTime.ToString("yyyyMMddHHmmss")
                                    , obj.StopTime.ToString("yyyyMMddHHmmss")
                                    , obj.DurationSeconds.ToString()
                                    , obj.Annotations, obj.StartTime);
                obj.mTest = test;

                using (StreamWriter writeStream = new StreamWriter(details))
                {
                    XmlSerializer sw = new XmlSerializer(typeof(CTest));
                    sw.Serialize(writeStream, test);
                    writeStream.Flush();
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, obj);
                    var dataCompress = Compress(ms.ToArray());
                    using (var fs = new FileStream(sBaseDir + "\\test.dat", FileMode.Create, System.IO.FileAccess.Write))
                    {

                        fs.Write(dataCompress, 0, dataCompress.Length);
                    }

                    return dataCompress;
                }


            }
            catch (Exception)
            {
                return null;

            }
        }
        /// <summary>
        /// Reads back any gzip-compressed BinaryFormatter file through TestFileBinder and returns
        /// the root object, which the caller must cast. Returns null when the file cannot be read,
        /// decompressed or deserialized.
        /// </summary>
        public static object DeSerialize(string sFileName)
        {
            try
            {
                var alltest = File.ReadAllBytes(sFileName);
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    var decompressed = Decompress(alltest);
                    ms.Write(decompressed, 0, decompressed.Length);
                    ms.Seek(0, SeekOrigin.Begin);
                    formatter.Binder = new TestFileBinder();
                    return formatter.Deserialize(ms);

                }


            }
            catch (Exception ex)
            {
                // A missing file (none saved yet) gives null quietly; one that cannot be read is shown.
                if (File.Exists(sFileName))
                    MessageBox.Show("The file " + Path.GetFileName(sFileName) + " could not be read: " + ex.Message, "Error");

            } return null;
        }

        /// <summary>
        /// Saves the timed-test collection to timedTests.dat in the application folder. The path is
        /// written twice: first as XML, then reopened with FileMode.Create and replaced by the
        /// gzip-compressed binary form, which is what stays on disk. Returns those compressed
        /// bytes, or null on failure.
        /// </summary>
        public static byte[] SerializeTimed(CAllTimed obj)
        {

            try
            {

                if (obj == null)
                {
                    return null;
                }
                var sBaseDir = Application.StartupPath;
                string path = sBaseDir + "\\timedTests.dat";

                using (StreamWriter writeStream = new StreamWriter(path))
                {
                    XmlSerializer sw = new XmlSerializer(typeof(CAllTimed));
                    sw.Serialize(writeStream, obj);
                    writeStream.Flush();
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, obj);
                    var dataCompress = Compress(ms.ToArray());
                    using (var fs = new FileStream(path, FileMode.Create, System.IO.FileAccess.Write))
                    {

                        fs.Write(dataCompress, 0, dataCompress.Length);
                    }

                    return dataCompress;
                    
                }


            }
            catch (Exception)
            {
                return null;

            }
        }
        /// <summary>
        /// Uses the same two-step write as SerializeTimed, for the triggered-test collection in
        /// triggered.dat.
        /// </summary>
        public static byte[] SerializeTrigger(CAllTriggered obj)
        {

            try
            {

                if (obj == null)
                {
                    return null;
                }
                var sBaseDir = Application.StartupPath;
                string path = sBaseDir + "\\triggered.dat";

                using (StreamWriter writeStream = new StreamWriter(path))
                {
                    XmlSerializer sw = new XmlSerializer(typeof(CAllTriggered));
                    sw.Serialize(writeStream, obj);
                    writeStream.Flush();
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, obj);
                    var dataCompress = Compress(ms.ToArray());
                    using (var fs = new FileStream(path, FileMode.Create, System.IO.FileAccess.Write))
                    {

                        fs.Write(dataCompress, 0, dataCompress.Length);
                    }

                    return dataCompress;

                }


            }
            catch (Exception)
            {
                return null;

            }
        }
        /// <summary>
        /// Stores obj in the shared Form_Dashboard.SensorConfig map under its serial code, adding
        /// or replacing that entry. It then saves the whole map, not just obj, to
        /// Preconf\sensorconfig.dat. The map stays updated even if the save then fails. Errors are
        /// shown in a message box and null is returned.
        /// </summary>
        public static byte[] SerializeSensorConfig(CSensor obj)
        {

            try
            {

                if (obj == null)
                {
                    return null;
                }
                Form_Dashboard.SensorConfig.mSensorConfig[obj.SensorSerialCode] = obj;
                var sBaseDir = Application.StartupPath;
                var preconfDir = sBaseDir + "\\Preconf";
                Directory.CreateDirectory(preconfDir);
                string path = preconfDir+ "\\sensorconfig.dat";

               
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, Form_Dashboard.SensorConfig);
                    var dataCompress = Compress(ms.ToArray());
                    using (var fs = new FileStream(path, FileMode.Create, System.IO.FileAccess.Write))
                    {

                        fs.Write(dataCompress, 0, dataCompress.Length);
                    }

                    return dataCompress;

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;

            }
        }

        /// <summary>
        /// Lists saved tests by reading every XML file in each test folder under Tests. With bDate,
        /// only day folders whose yyyyMMdd name lies between the two bounds, both included, are
        /// read; the names are fixed-width digit strings, so text order matches date order. With
        /// bComments, a test is kept only if its comments, joined with spaces, contain testComments
        /// ignoring case, so testComments must then not be null. Returns the tests newest first by
        /// DateTimeStart, or an empty list when there is no Tests folder. Any other error returns
        /// null.
        /// </summary>
        public static List<CTest> LoadTestsDetailsByDate(bool bDate ,bool bComments, DateTime dtSelectedDateInit, DateTime dtSelectedDateEnd, string testComments)
        {

            try
            {

                var l_tests = new List<CTest>();

                var dirpath = Application.StartupPath + "\\Tests\\";
                // Before the first save there is no Tests folder, and so no test to list.
                if (!Directory.Exists(dirpath))
                    return l_tests;

                var l_date_ordered = Directory.GetDirectories(dirpath).ToList().OrderByDescending(p => p);
                var date1 = dtSelectedDateInit.ToString("yyyyMMdd");
                var date2 = dtSelectedDateEnd.ToString("yyyyMMdd");

                foreach (var dir in l_date_ordered)
                {

                    var d = Path.GetFileName(dir);
                    if(bDate)
                    {
                        if (d.CompareTo(date1) < 0 || d.CompareTo(date2) > 0)
                        {
                            continue;
                        }
                    }


                    var subPath = Application.StartupPath + "\\Tests\\" + d;
                    var alldirs = System.IO.Directory.GetDirectories(subPath);

                    foreach (string dirtest in alldirs)
                    {
                        var xmlfiles = System.IO.Directory.GetFiles(dirtest, "*.xml");

                        foreach (string filepath in xmlfiles)
                        {
                            using (FileStream readStream = File.OpenRead(filepath))
                            {
                                XmlSerializer sr = new XmlSerializer(typeof(CTest));
                                CTest test;
                                // A damaged details file leaves only its own test out of the list.
                                try
                                {
                                    test = sr.Deserialize(readStream) as CTest;
                                }
                                catch (InvalidOperationException)
                                {
                                    continue;
                                }

                                // Records the test's own folder on the summary, since details.xml
                                // does not carry it.
                                test.SubPath = dirtest;
                                var comments = "";
                                foreach(var c in test.TestComments)
                                {
                                    comments = comments + c + " ";

                                }
                                if (!bComments || comments.ToLower().Contains(testComments.ToLower()))
                                {
                                    l_tests.Add(test);
                                }
                            }
                        }
                    }
                }

                return l_tests.OrderByDescending(x => x.DateTimeStart).ToList();


            }
            catch (Exception)
            {
            }
            return null;

        }

        /// <summary>
        /// Lets the formatter build only the program's own types and the framework types they are
        /// made of (primitives, strings, lists, dictionaries and their comparers, colours and
        /// bitmaps); a file naming any other type is refused.
        /// </summary>
        private sealed class TestFileBinder : SerializationBinder
        {
            /// <summary>
            /// Names are compared against the generic type definition's full name, so List`1 covers
            /// a list of any allowed element type. Each listed type must also come from the core
            /// library or the System.Drawing assembly, so a same-named type from elsewhere is
            /// refused.
            /// </summary>
            private static readonly HashSet<string> FrameworkTypes = new HashSet<string>
            {
                "System.String", "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2",
                "System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.GenericEqualityComparer`1",
                "System.Drawing.Color", "System.Drawing.Bitmap",
            };

            /// <summary>
            /// Called by BinaryFormatter for each type named in the stream. A name that does not
            /// resolve, or a type that fails Allowed, stops deserialization with
            /// SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !Allowed(type))
                    throw new SerializationException("The file holds a type that is not allowed: " + typeName);
                return type;
            }

            /// <summary>
            /// Checks a type recursively: an array by its element type, and a generic type by every
            /// type argument and then by its definition. For example, Dictionary&lt;string, int&gt;
            /// passes, because string is listed, int is primitive and Dictionary`2 is listed.
            /// List&lt;Uri&gt; fails on Uri.
            /// </summary>
            private static bool Allowed(Type type)
            {
                if (type.IsArray)
                    return Allowed(type.GetElementType());
                if (type.IsGenericType && !type.GetGenericArguments().All(Allowed))
                    return false;
                Type t = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
                return t.Assembly == typeof(ObjectSerialize).Assembly || t.IsPrimitive
                    || (FrameworkTypes.Contains(t.FullName) && (t.Assembly == typeof(string).Assembly || t.Assembly == typeof(System.Drawing.Color).Assembly));
            }
        }

        /// <summary>
        /// Gzips input in memory. The GZipStream is disposed before ToArray so that its final block
        /// and footer reach the MemoryStream. ToArray still works after the GZipStream has closed
        /// the MemoryStream.
        /// </summary>
        public static byte[] Compress(byte[] input)
        {
            using (var result = new MemoryStream())
            {


                using (var compressionStream = new GZipStream(result, CompressionMode.Compress))
                {
                    compressionStream.Write(input, 0, input.Length);

                }

                return result.ToArray();

            }
        }

        /// <summary>
        /// Reverses Compress. Input that is not gzip data makes GZipStream throw
        /// InvalidDataException, which propagates to the caller.
        /// </summary>
        public static byte[] Decompress(byte[] input)
        {
            using (var result = new MemoryStream())
            {
                using (var ms = new MemoryStream(input))
                {

                    using (var gZipStream = new GZipStream(ms, CompressionMode.Decompress))
                    {
                        gZipStream.CopyTo(result);
                    }

                }

                return result.ToArray();

            }
        }




    }


}
