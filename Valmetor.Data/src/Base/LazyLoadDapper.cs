/*
 * Loads rows from SQL Server tables with Dapper and maps them onto T. The table name comes from
 * the TableAttribute on T. Each method opens its own connection from connectionString and filters
 * on one column equal to one value. GetItem returns a single object, and GetItems returns every
 * matching row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Valmetor.Core.Extensions;
using Valmetor.Core.Utilities;

namespace Valmetor.Data.Base
{
    public class LazyLoadDapper
    {
        /// <summary>
        /// The string is read and decoded again on every access. Each doubled backslash becomes
        /// one, so server\\instance turns into server\instance.
        /// </summary>
        public static string connectionString
        {
            get
            {
                return DirFile.ReadFile("settings.txt").GetString().DecryptBase64().Replace("\\\\", "\\");
            }
        }

        /// <summary>
        /// A null id becomes 0, so the call returns default(T) without querying.
        /// </summary>
        public static T GetItem<T>(int? id) 
        {
            return GetItem<T>(id ?? 0);
        }

        public static T GetItem<T>(int id)
        {
            // Ids of zero or below return default(T) and never open a connection.
            if (id > 0)
            {
                using (var conn = new SqlConnection(connectionString))
                {
                    var tblName = typeof(T).GetAttributeValue((TableAttribute tbl) => tbl.Name);

                    string sql = string.Format("SELECT * FROM [{0}] WHERE [ID] = {1}", tblName, id);

                    // Take(1) stops SingleOrDefault from throwing when several rows share an ID.
                    // The call yields the first row, or default(T) when no row matches.
                    var result = conn.Query<T>(sql: sql, commandType: System.Data.CommandType.Text, buffered: true).Take(1).SingleOrDefault();

                    return result;
                }
            }
            else
            {
                return default(T);
            }
        }

        public static List<T> GetItems<T>(int id)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                var tblName = typeof(T).GetAttributeValue((TableAttribute tbl) => tbl.Name);

                // Unlike GetItem, there is no id check here, so an id of 0 still runs the query.
                string sql = string.Format("SELECT * FROM [{0}] WHERE [ID] = {1}", tblName, id);

                var result = conn.Query<T>(sql: sql, commandType: System.Data.CommandType.Text, buffered: true).ToList();

                return result;
            }
        }

        public static List<T> GetItems<T>(string key, int value)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                var tblName = typeof(T).GetAttributeValue((TableAttribute tbl) => tbl.Name);

                // The key is wrapped in brackets with each ] doubled, so a]b becomes [a]]b]. A
                // null key gives the empty name [].
                string sql = string.Format("SELECT * FROM [{0}] WHERE [{1}] = {2}", tblName, (key ?? string.Empty).Replace("]", "]]"), value);

                var result = conn.Query<T>(sql: sql, commandType: System.Data.CommandType.Text, buffered: true).ToList();

                return result;
            }
        }

        public static List<T> GetItems<T>(string key, string value)
        {
            var tblName = typeof(T).GetAttributeValue((TableAttribute tbl) => tbl.Name);

            using (var conn = new SqlConnection(connectionString))
            {
                string sql = string.Format("SELECT * FROM [{0}] WHERE [{1}] = @value", tblName, (key ?? string.Empty).Replace("]", "]]"));

                // A null value is sent as an empty string, so it matches empty cells and not NULL
                // ones.
                var result = conn.Query<T>(sql: sql, param: new { value = value ?? string.Empty }, commandType: System.Data.CommandType.Text, buffered: true).ToList();

                return result;
            }
        }
    }
}
