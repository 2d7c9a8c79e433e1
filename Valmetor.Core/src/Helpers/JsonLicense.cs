/*
 * Reads and writes license data in two files: license.json as plain JSON, and license.dat as
 * indented JSON AES-encrypted with a key and IV derived from a fixed password and salt. Save
 * writes the encrypted file first and then the plain one. Get reads the plain file and falls back
 * to the encrypted one when that file yields an Id of 0. Read only parses a string into a
 * LisenceView and touches no file, and failures become null or default results rather than
 * exceptions.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using LanviRix.Models.Entity;
using Newtonsoft.Json;
using Valmetor.Core.Utilities;

namespace Valmetor.Core.Helpers
{
    public class JsonLicense
    {
        /// <summary>
        /// Returns the parsed LisenceView. If parsing raises SerializationException, it returns the
        /// fresh empty instance. If anything else throws, such as a null argument or a Newtonsoft
        /// parse error (which derives from JsonException), it returns null.
        /// </summary>
        public static LisenceView Read(string obj)
        {
            try
            {
                var json = new LisenceView();
                try
                {
                    json = JsonConvert.DeserializeObject<LisenceView>(obj);
                }
                catch (SerializationException ex)
                {
                    LogActions.LogAction(ex);
                }

                return json;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// SaveEncrypted catches its own errors, so license.json is still written when encryption
        /// fails.
        /// </summary>
        public static void Save(LisenceJson entity)
        {
            try
            {
                // Encrypt and save more securely
                SaveEncrypted(entity);

                // Also keep the plain JSON version
                string fileInfo = "license.json";
                DirFile.CreateFile(fileInfo);
                string path1 = DirFile.GetRootPath(fileInfo);
                var json = JsonConvert.SerializeObject(entity);
                using (FileStream fs = new FileStream(path1, FileMode.Create))
                {
                    string objData = JsonConvert.SerializeObject(entity);
                    StreamWriter writer = new StreamWriter(fs);
                    // A failing Write or Flush is swallowed here, so Save returns normally and may
                    // leave license.json empty or partial.
                    try
                    {
                        writer.Write(objData);
                        writer.Flush();
                    }
                    catch
                    {                        
                    }
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors are only printed and never rethrown, so callers cannot tell whether the
                // plain file was written.
                Console.WriteLine($"An error occurred: {ex.Message}");
            }
        }

        public static LisenceJson Get()
        {
            try
            {
                string fileInfo = "license.json";
                DirFile.CreateFile(fileInfo);
                string path1 = DirFile.GetRootPath(fileInfo);
                // If the file cannot be opened, FileMode.Open throws and the outer catch returns
                // null without trying license.dat.
                using (FileStream fs = new FileStream(path1, FileMode.Open))
                {
                    var json = new LisenceJson();
                    try
                    {
                        StreamReader reader = new StreamReader(fs);
                        string obj = reader.ReadToEnd();
                        // The ?? fallback turns a JSON null into a fresh LisenceJson, so the Id
                        // check below never dereferences null.
                        json = JsonConvert.DeserializeObject<LisenceJson>(obj) ?? new LisenceJson();
                    }
                    catch (SerializationException ex)
                    {
                        LogActions.LogAction(ex);
                    }
                    catch (JsonException ex)
                    {
                        LogActions.LogAction(ex);
                    }

                    // An Id of 0 sends the lookup to LoadEncrypted, whether that Id came from the
                    // file or from the fresh instance left after a parse error. A null result from
                    // LoadEncrypted is returned as it is.
                    if(json.Id == 0)
                    {
                        // Thử đọc từ encrypted files
                        var encryptedLicense = LoadEncrypted();
                        return encryptedLicense;
                    }
                    return json;
                }
            }
            catch
            {
                return null;
            }
        }

        // Encrypt and save
        public static void SaveEncrypted(LisenceJson entity)
        {
            try
            {
                // File.WriteAllBytes below replaces license.dat whole; any exception in this
                // method is printed and swallowed.
                string fileInfo = "license.dat";
                string password = "LICENSE_PASSWORD_PLACEHOLDER";
                DirFile.CreateFile(fileInfo);
                string path = DirFile.GetRootPath(fileInfo);

                // Serialize JSON
                var json = JsonConvert.SerializeObject(entity, Newtonsoft.Json.Formatting.Indented);

                // Encrypt
                byte[] encryptedBytes = EncryptStringToBytes_Aes(json, password);

                // Save encrypted data
                File.WriteAllBytes(path, encryptedBytes);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error saving encrypted license: " + ex.Message);
            }
        }

        // Load and decrypt
        public static LisenceJson LoadEncrypted()
        {
            try
            {
                string fileInfo = "license.dat";
                string password = "LICENSE_PASSWORD_PLACEHOLDER";
                DirFile.CreateFile(fileInfo);
                string path = DirFile.GetRootPath(fileInfo);
                if (!File.Exists(path))
                    return null;

                byte[] encryptedBytes = File.ReadAllBytes(path);
                // A wrong key or a damaged file makes decryption throw, and the catch below then
                // returns null instead of a partial license.
                string json = DecryptStringFromBytes_Aes(encryptedBytes, password);
                return JsonConvert.DeserializeObject<LisenceJson>(json);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error loading license: " + ex.Message);
                return null;
            }
        }

        private static byte[] EncryptStringToBytes_Aes(string plainText, string password)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                // PBKDF2 with a fixed salt and 10000 iterations always turns the same password
                // into the same bytes. The 32 key bytes and then the 16 IV bytes are drawn in that
                // order from one stream, and decryption must draw them the same way.
                var key = new System.Security.Cryptography.Rfc2898DeriveBytes(password,
                    System.Text.Encoding.UTF8.GetBytes("your_salt_1234"), 10000);
                aes.Key = key.GetBytes(32); // AES-256
                aes.IV = key.GetBytes(16);

                using (var encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                using (var ms = new MemoryStream())
                {
                    // The CryptoStream and writer are disposed before ms.ToArray runs, which
                    // flushes the final padded block; reading the buffer inside this using block
                    // would lose that block.
                    using (var cs = new System.Security.Cryptography.CryptoStream(ms, encryptor,
                               System.Security.Cryptography.CryptoStreamMode.Write))
                    using (var sw = new StreamWriter(cs))
                        sw.Write(plainText);
                    return ms.ToArray();
                }
            }
        }

        private static string DecryptStringFromBytes_Aes(byte[] cipherText, string password)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                // The key and IV are rebuilt exactly as in EncryptStringToBytes_Aes, 32 bytes then
                // 16. Changing either method alone makes existing license.dat files unreadable.
                var key = new System.Security.Cryptography.Rfc2898DeriveBytes(password,
                    System.Text.Encoding.UTF8.GetBytes("your_salt_1234"), 10000);
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);

                using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                using (var ms = new MemoryStream(cipherText))
                using (var cs = new System.Security.Cryptography.CryptoStream(ms, decryptor,
                           System.Security.Cryptography.CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs))
                    return sr.ReadToEnd();
            }
        }
    }
}
