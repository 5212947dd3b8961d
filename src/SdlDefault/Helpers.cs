using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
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
                return new BinaryFormatter { Binder = new ResponseDataBinder() }.Deserialize(ms);
        }

        public static T Deserialize<T>(byte[] pData)
        {
            return (T)Deserialize(typeof(T), pData);
        }
    }

    /// <summary>Lets the formatter build only the data types that the service sends: the program's own,
    /// plain values, ArrayList and List of those.</summary>
    public sealed class ResponseDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowedType(type))
                throw new SerializationException("Unexpected type in response data: " + typeName);
            return type;
        }

        private static bool IsAllowedType(Type t)
        {
            while (t.IsArray)
                t = t.GetElementType();
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(Nullable<>) || t.GetGenericTypeDefinition() == typeof(List<>)))
                return IsAllowedType(t.GetGenericArguments()[0]);
            return t.Assembly == typeof(ResponseDataBinder).Assembly
                || t.IsPrimitive || t.IsEnum
                || t == typeof(string) || t == typeof(decimal)
                || t == typeof(DateTime) || t == typeof(TimeSpan)
                || t == typeof(Guid) || t == typeof(ArrayList);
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
