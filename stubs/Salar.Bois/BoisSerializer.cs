// Stand-in for the Salar.Bois serializer, which no package registry here serves.
// It offers only the two members the program calls and hands the work to Newtonsoft.Json (BSON-free
// UTF-8 JSON), so what one side writes the other side reads back.
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Salar.Bois
{
    public class BoisSerializer
    {
        static readonly JsonSerializer Json = JsonSerializer.CreateDefault();

        public void Serialize(object obj, Type type, Stream output)
        {
            using (var writer = new StreamWriter(output, new UTF8Encoding(false), 4096, true))
                Json.Serialize(writer, obj, type);
        }

        public T Deserialize<T>(Stream input)
        {
            using (var reader = new StreamReader(input, Encoding.UTF8, false, 4096, true))
                return (T)Json.Deserialize(reader, typeof(T));
        }
    }
}
