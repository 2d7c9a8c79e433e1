/*
 * Converts objects to and from bytes or text in three formats: BinaryFormatter, the Salar.Bois
 * serializer and Newtonsoft JSON. ToJson joins a master object and its details into one readable
 * string. Each operation takes its own static lock, so concurrent calls to the same operation run
 * one at a time, while different operations may overlap. Null input serializes to null, null or
 * empty input deserializes to default(T), and serializer errors are rethrown to the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using Salar.Bois;

namespace Valmetor.Core.Utilities
{
    public static class SerializerHelper
    {
        /// <summary>
        /// Because each operation has its own lock, SerializeBinary and DeserializeBinary, for
        /// example, never block each other.
        /// </summary>
        static readonly object ObjLockSerializeBinary = new object();
        static readonly object ObjLockDeserializeBinary = new object();
        static readonly object ObjLockSerializeBois = new object();
        static readonly object ObjLockDeserializeBois = new object();
        static readonly object ObjLockSerializeJSON = new object();
        static readonly object ObjLockDeserializeJSON = new object();

        #region ClassSerializer

        public static byte[] SerializeBinary(object obj)
        {
            lock (ObjLockSerializeBinary)
            {
                if (obj == null) { return null; }
                try
                {
                    BinaryFormatter objBinaryFormatter = new BinaryFormatter();
                    byte[] arrBytes;

                    using (var memoryStream = new MemoryStream())
                    {
                        objBinaryFormatter.Serialize(memoryStream, obj);

                        // ToArray copies the written bytes out before the using block disposes the
                        // stream.
                        arrBytes = memoryStream.ToArray();
                    }

                    return arrBytes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static T DeserializeBinary<T>(byte[] bytes)
        {
            lock (ObjLockDeserializeBinary)
            {
                if (bytes == null || bytes.Length == 0)
                {
                    // Empty input gives default(T): null for reference types, zero or false for
                    // value types.
                    return default;
                }
                try
                {
                    BinaryFormatter objBinaryFormatter = new BinaryFormatter();
                    T objRetVal;

                    using (var memoryStream = new MemoryStream(bytes))
                    {
                        memoryStream.Position = 0;

                        // The cast throws InvalidCastException when the stored object is not a T,
                        // and that exception is rethrown below.
                        objRetVal = (T)objBinaryFormatter.Deserialize(memoryStream);
                    }

                    return objRetVal;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static byte[] SerializeBois<T>(T obj)
        {
            lock (ObjLockSerializeBois)
            {
                if (obj == null) { return null; }

                try
                {
                    byte[] arrBytes;

                    using (var memoryStream = new MemoryStream())
                    {
                        var objBoisSerializer = new BoisSerializer();

                        // The object is serialized using its runtime type from obj.GetType()
                        // rather than the declared type T.
                        objBoisSerializer.Serialize(obj, obj.GetType(), memoryStream);

                        arrBytes = memoryStream.ToArray();
                    }
                    return arrBytes;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static T DeserializeBois<T>(byte[] bytes)
        {
            lock (ObjLockDeserializeBois)
            {
                if (bytes == null || bytes.Length == 0)
                {
                    return default;
                }
                try
                {
                    T objRetVal;

                    using (var memoryStream = new MemoryStream(bytes))
                    {
                        memoryStream.Position = 0;

                        BoisSerializer objBoisSerializer = new BoisSerializer();

                        objRetVal = objBoisSerializer.Deserialize<T>(memoryStream);
                    }

                    return objRetVal;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static string SerializeJSON<T>(T obj)
        {
            lock (ObjLockSerializeJSON)
            {
                // A null object yields a null string, not the text "null"; ToJson relies on this
                // to put in "null" itself.
                if (obj == null) { return null; }

                try
                {
                    return JsonConvert.SerializeObject(obj);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static T DeserializeJSON<T>(string json)
        {
            lock (ObjLockDeserializeJSON)
            {
                if (string.IsNullOrEmpty(json))
                {
                    return default;
                }

                try
                {
                    // Uses the default JsonConvert settings, and the target type is T, not any
                    // type named in the text.
                    return JsonConvert.DeserializeObject<T>(json);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public static string ToJson(object master, System.Collections.Generic.List<object> listDetail)
        {
            var json = SerializeJSON(master);
            // A null master is shown as the literal text null, so the master's slot is never
            // blank.
            json = string.IsNullOrEmpty(json) ? "null" : json;

            var detail = string.Empty;
            // A null or empty list adds nothing, so the result is just the master's JSON.
            if (listDetail != null && listDetail.Count > 0)
            {
                // Starting from an empty string, each detail is serialized, shown as "null" if
                // that gives null, and appended after a newline, a dashed separator and another
                // newline. Example: master {"Id":1} with details [{"Id":2}, null] gives {"Id":1},
                // separator, {"Id":2}, separator, null.
                detail = listDetail.Select(SerializeJSON).Aggregate(detail, (current, obj) => current + "\n---------------------------------------------\n" + (string.IsNullOrEmpty(obj) ? "null" : obj));
            }

            return json + detail;
        }

        #endregion
    }
}
