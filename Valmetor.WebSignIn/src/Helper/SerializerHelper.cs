/*
 * Converts objects to and from byte arrays, using BinaryFormatter or the Salar.Bois serializer,
 * and to and from JSON strings with Newtonsoft.Json. Each method holds its own private lock
 * object, so concurrent calls to the same method run one at a time while different methods can
 * still run in parallel. A null object given to a serializer returns null, and a null or empty
 * input given to a deserializer returns default(T). ToJson builds on SerializeJSON to produce one
 * readable text dump of a master object followed by its detail objects.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Valmetor.WebSignIn.Controllers.Helper
{
    public static class SerializerHelper
    {
        #region Methods

        /// <summary>
        /// Each lock guards exactly one method, so a serialize call and a deserialize call for the
        /// same format do not block each other.
        /// </summary>
        private static readonly object ObjLockSerializeBinary = new object();
        private static readonly object ObjLockDeserializeBinary = new object();
        private static readonly object ObjLockSerializeBois = new object();
        private static readonly object ObjLockDeserializeBois = new object();
        private static readonly object ObjLockSerializeJSON = new object();
        private static readonly object ObjLockDeserializeJSON = new object();

        public static byte[] SerializeBinary(object obj)
        {
            lock (ObjLockSerializeBinary)
            {
                if (obj == null)
                {
                    return null;
                }

                try
                {
                    var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    using (var ms = new MemoryStream())
                    {
                        bf.Serialize(ms, obj);
                        return ms.ToArray();
                    }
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
                // An empty array is treated the same as null, giving default(T) (null for classes,
                // 0 for int) instead of being handed to the formatter.
                if (bytes == null || bytes.Length == 0)
                {
                    return default(T);

                }

                try
                {
                    var binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    using (var mStream = new MemoryStream(bytes))
                    {
                        mStream.Position = 0;
                        // The cast throws if the stored object's type is not assignable to T.
                        return (T)binaryFormatter.Deserialize(mStream);
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }

        public static byte[] SerializeBois<T>(T obj)
        {
            lock (ObjLockSerializeBois)
            {
                if (obj == null)
                {
                    return null;
                }

                try
                {
                    using (var ms = new MemoryStream())
                    {
                        var boisSerializer = new Salar.Bois.BoisSerializer();
                        // Passes the object's runtime type rather than T, so the type written is
                        // the actual object type even when the caller holds it through a base
                        // type.
                        boisSerializer.Serialize(obj,obj.GetType(),ms);

                        return ms.ToArray();
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }

        public static T DeserializeBois<T>(byte[] bytes)
        {
            lock (ObjLockDeserializeBois)
            {
                if (bytes == null || bytes.Length == 0)
                {
                    // An empty array is treated the same as null, so it returns default(T) without
                    // creating a serializer.
                    return default(T);

                }

                try
                {
                    using (var ms = new MemoryStream(bytes))
                    {
                        ms.Position = 0;
                        var boisSerializer = new Salar.Bois.BoisSerializer();

                        return boisSerializer.Deserialize<T>(ms);
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }

        public static string SerializeJSON<T>(T obj)
        {
            lock (ObjLockSerializeJSON)
            {
                // For a value type T this check is never true, so an int 0 still serializes to
                // "0".
                if (obj == null)
                {
                    return null;
                }

                try
                {
                    return JsonConvert.SerializeObject(obj);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }

        public static T DeserializeJSON<T>(string json)
        {
            lock (ObjLockDeserializeJSON)
            {
                // Null or "" returns default(T); a whitespace-only string still goes to
                // JsonConvert.
                if (string.IsNullOrEmpty(json))
                {
                    return default(T);

                }

                try
                {
                    return JsonConvert.DeserializeObject<T>(json);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Example: a master of {"A":1} with a one-item list whose item serializes to {"B":2} gives
        /// {"A":1}, a newline, the dashed line, another newline, then {"B":2}.
        /// </summary>
        public static string ToJson(object master, List<object> listDetail)
        {
            string jsonMaster = SerializerHelper.SerializeJSON(master);
            // A null master appears as the literal text null, so the output always starts with a
            // value.
            jsonMaster = string.IsNullOrEmpty(jsonMaster) ? "null" : jsonMaster;

            string jsonDetail = string.Empty;
            if (listDetail != null && listDetail.Count > 0)
            {
                // Aggregate starts from the empty string and puts a separator before every item,
                // the first one included; an item that serializes to null shows as null.
                jsonDetail = listDetail.Select(obj => SerializerHelper.SerializeJSON(obj)).Aggregate(jsonDetail, (current, obj) => current + "\n---------------------------------------------\n" + (string.IsNullOrEmpty(obj) ? "null" : obj));
            }

            return jsonMaster + jsonDetail;
        }

        #endregion
    }
}
