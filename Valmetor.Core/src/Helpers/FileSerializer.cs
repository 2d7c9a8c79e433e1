/*
 * Saves a DBConfig to a file as XML with DataContractSerializer and reads it back, after
 * DirFile.GetRootPath resolves the given path. Serialize reports success as a bool instead of
 * throwing. Deserialize returns a new default DBConfig when the file is absent or cannot be read.
 */
using System.IO;
using System.Runtime.Serialization;
using LanviRix.Models.Entity;
using Valmetor.Core.Utilities;

namespace Valmetor.Core.Helpers
{
    public class FileSerializer
    {
        public static bool Serialize(string strPath, DBConfig myFile)
        {
            try
            {
                strPath = DirFile.GetRootPath(strPath);
                // FileMode.Create replaces any existing file before writing starts, so the old
                // contents are gone even when false is returned.
                using (var fileStream = new FileStream(strPath, FileMode.Create))
                {
                    try
                    {
                        var serializer = new DataContractSerializer(typeof(DBConfig));
                        serializer.WriteObject(fileStream, myFile);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public static DBConfig Deserialize(string strPath)
        {
            try
            {
                strPath = DirFile.GetRootPath(strPath);
                // A missing file is not an error: the caller gets a new DBConfig with default
                // values.
                if (!File.Exists(strPath)) return new DBConfig();
                using (var fileStream = new FileStream(strPath, FileMode.Open))
                {
                    var config = new DBConfig();
                    try
                    {
                        var serializer = new DataContractSerializer(typeof(DBConfig));
                        // An invalid stream raises SerializationException, which is swallowed so
                        // the empty config made above is returned; other exceptions reach the
                        // outer catch, which also returns a new DBConfig.
                        config = (DBConfig)serializer.ReadObject(fileStream);
                    }
                    catch (SerializationException)
                    {
                    }
                    return config;
                }
            }
            catch
            {
                return new DBConfig();
            }
        }
    }
}
