// Stand-in for the ZeroFormatter library (not served by any registry here).
// It holds only what the program calls: the three layout attributes, which the program's
// BinaryFormatter use ignores, and ZeroFormatterSerializer.Serialize/Deserialize for the one
// type the program writes with it, a sensor's history Dictionary<int, Tuple<long, double>>
// (reading index -> (time ticks, value)), as little-endian bytes:
// int32 count, then per entry int32 key, int64 ticks, double value.
using System;
using System.Collections.Generic;
using System.IO;

namespace ZeroFormatter
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class ZeroFormattableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IndexAttribute : Attribute
    {
        public IndexAttribute(int index) { }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoreFormatAttribute : Attribute { }

    public static class ZeroFormatterSerializer
    {
        public static byte[] Serialize(Dictionary<int, Tuple<long, double>> dic)
        {
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write(dic.Count);
                foreach (var kv in dic)
                {
                    w.Write(kv.Key);
                    w.Write(kv.Value.Item1);
                    w.Write(kv.Value.Item2);
                }
                w.Flush();
                return ms.ToArray();
            }
        }

        // Generic only because the program names the type; T is always that dictionary.
        public static T Deserialize<T>(byte[] bytes)
        {
            var dic = new Dictionary<int, Tuple<long, double>>();
            using (var r = new BinaryReader(new MemoryStream(bytes)))
            {
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int key = r.ReadInt32();
                    dic[key] = new Tuple<long, double>(r.ReadInt64(), r.ReadDouble());
                }
            }
            return (T)(object)dic;
        }
    }
}
