/*
 * Runs Dapper SELECT and batched UPDATE statements against SQL Server, taking the table name from
 * the entity type's TableAttribute unless one is given. The connection string is read once per
 * site key and kept in a static concurrent cache that every call shares. Update and the
 * two-argument Updates both pass into the table-name overload, which builds one parameterized
 * UPDATE from the type's properties and runs it chunk by chunk.
 */
using Dapper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Valmetor.Core.Utilities;
namespace Valmetor.Data.Base
{
    public static class DapperHelper
    {
        /// <summary>
        /// Keyed by site name; the callers here only ever use the "default" key.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _connCache
            = new ConcurrentDictionary<string, string>();
        private static readonly object _lock = new object();

        private static string GetCachedConnectionString(string site = "default")
        {
            // Lock-free fast path; the lock plus the re-check below let only one thread fill a
            // missing key.
            if (_connCache.TryGetValue(site, out var cached)) return cached;
            lock (_lock)
            {
                if (!_connCache.ContainsKey(site))
                {
                    _connCache[site] = ConnectionString;
                }
                return _connCache[site];
            }
        }
        private static string ConnectionString
        {
            get
            {
                // The file is read and decoded on every access, so callers go through the cache
                // instead.
                var connectionString = DirFile.ReadFile("settings.txt").GetString().DecryptBase64();
                // Collapses doubled backslashes, e.g. "srv\\inst" becomes "srv\inst".
                return connectionString.Replace(@"\\", @"\");
            }
        }

        private static string EscapeIdentifier(string name)
        {
            // Doubling ']' keeps the name inside the brackets, e.g. "a]b" is emitted as "[a]]b]".
            return name?.Replace("]", "]]");
        }

        public static string GetTableName<T>()
        {
            var type = typeof(T);
            var tableAttribute = type.GetCustomAttributes(typeof(TableAttribute), true)
                               .Cast<TableAttribute>()
                               .FirstOrDefault();
            return tableAttribute?.Name ?? string.Empty;
        }

        public static List<T> GetList<T>(string whereClose, object parameters = null)
        {
            var connStr = GetCachedConnectionString();
            using (var conn = new SqlConnection(connStr))
            {
                var tableName = GetTableName<T>();
                // The clause text is inserted as is; its @ placeholders must match the names in
                // parameters.
                string sql = $@" SELECT * FROM [{EscapeIdentifier(tableName)}] {whereClose} ";
                return conn.Query<T>(sql, parameters).ToList();
            }
        }

        public static int Update<T>(string keyColumn, T entity)
        {
            return Updates(GetTableName<T>(), keyColumn, new List<T> { entity });
        }

        public static int Updates<T>(string keyColumn, List<T> entities, int batchSize = 100)
        {
            return Updates(GetTableName<T>(), keyColumn, entities, batchSize);
        }

        public static int Updates<T>(string tableName, string keyColumn, List<T> entities, int batchSize = 100)
        {
            if (tableName.IsEmpty())
            {
                tableName = GetTableName<T>();
            }

            var connStr = GetCachedConnectionString();
            using (var conn = new SqlConnection(connStr))
            {
                // Leaves out the key column and properties with virtual, non-final getters; the
                // key is still bound through @keyColumn from each entity.
                var properties = typeof(T).GetProperties().Where(p => !string.Equals(p.Name, keyColumn, StringComparison.OrdinalIgnoreCase) && (!p.GetGetMethod().IsVirtual || p.GetGetMethod().IsFinal));
                var setProps = string.Join(", ", properties.Select(p => $"[{p.Name}] = @{p.Name}"));

                var query = $"UPDATE [{EscapeIdentifier(tableName)}] SET {setProps} WHERE [{EscapeIdentifier(keyColumn)}] = @{keyColumn}";
                try
                {
                    var result = 0;
                    // Null entities are skipped; 250 entities with batchSize 100 run as chunks of
                    // 100, 100 and 50, and Dapper runs the statement once per element, so the
                    // affected-row counts are summed.
                    foreach (var chunk in entities.Where(i => i != null).Chunk(batchSize))
                    {
                        result += conn.Execute(query, chunk);
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    // Logs the error, then rethrows it with its original stack.
                    ex.LogAction();
                    throw;
                }
            }
        }
    }
}
