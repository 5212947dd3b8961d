using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SdlDefault
{
    /// <summary>The BinaryFormatter bytes that the CRS service sends and takes.</summary>
    public static class DataConverter
    {
        public static byte[] Serialize(object pObject)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, pObject);
                return ms.ToArray();
            }
        }

        public static object Deserialize(Type pType, byte[] pData)
        {
            using (MemoryStream ms = new MemoryStream(pData))
                return new BinaryFormatter().Deserialize(ms);
        }

        public static T Deserialize<T>(byte[] pData)
        {
            return (T)Deserialize(typeof(T), pData);
        }
    }

    public class Rate
    {
        /// <summary>Rate types: per unit, per person (structured), sliding per occupancy (data).</summary>
        public enum Type { UNIT = 0, STRUC = 1, DATA = 2 }
    }

    public class AppConvert
    {
        /// <summary>How a levy stands to the rate price (the venue's Levy1RateType).</summary>
        public enum LevyDeductionType { LevyRestricted = 1, AllRestricted = 2, NotRestricted = 3 }
    }

    /// <summary>SQL text of values, for the where-clauses that report forms send the service.</summary>
    public static class SdlDB
    {
        public static string SQLBoolean(bool pValue)
        {
            return pValue ? "1" : "0";
        }
    }
}
