/*
 * Generic data access for entity type T over SQL Server through Dapper, building T-SQL text from
 * the table name found on T's TableAttribute and from T's public properties. Every public
 * operation takes the connection from the shared connection factory, runs one or more commands,
 * then calls CloseConnection before returning, so callers never hold the connection open.
 * GenInsert and GenUpdate map property names one-to-one to column names and parameter names.
 * Where, order and top fragments are pasted into the SQL text as given, so callers must supply
 * full clauses including their keywords.
 */
using Dapper;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using Valmetor.Core.Data;
using System.Reflection;
using Valmetor.Data.Models;
using System.Data;

namespace Valmetor.Data
{
    /// <summary>
    /// T is read for a TableAttribute naming its table and, for Find, Insert, Update and
    /// RemoveByID, a public int Id property matching the [Id] column.
    /// </summary>
    public class DapperRepositoryBase<T>
    {
        private IConnectionFactory _connectionFactory;
        public DapperRepositoryBase(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        public T Find(int id)
        {
            string querySQL = string.Format("SELECT TOP 1 * FROM [{0}] WHERE [Id] = @Id",
                                            GetTableName);

            // TOP 1 with SingleOrDefault yields default(T), which is null for class types, when no
            // row matches.
            var rs = _connectionFactory.GetConnection.Query<T>(querySQL, new { id = id }).SingleOrDefault();
            _connectionFactory.CloseConnection();
            return rs;
        }
        public T FindByKey(string key, string value)
        {
            // The key column name is bracket-escaped by EscapeIdentifier, while the value travels
            // as the @Value parameter.
            string querySQL = string.Format("SELECT TOP 1 * FROM [{0}] WHERE [{1}] = @Value ",
                                            GetTableName, EscapeIdentifier(key));

            var rs = _connectionFactory.GetConnection.Query<T>(querySQL, new { Value = value }).SingleOrDefault();
            _connectionFactory.CloseConnection();
            return rs;
        }
        public IEnumerable<T> GetList(string where, string order, int pageCurrent, int pageSize)
        {
            // Page numbers start at 1: page 3 with size 10 gives frm 21 and to 30, the row numbers
            // kept by the outer filter.
            int frm = (pageCurrent - 1) * pageSize + 1;
            int to = pageCurrent * pageSize;
            // order goes inside ROW_NUMBER() OVER (...), so it must be a full ORDER BY clause; the
            // default ranks rows by Id.
            if (order.IsEmpty())
            {
                order = " ORDER BY [Id] ";
            }

            // The same where text filters both the count and the page, so TotalRow on each
            // returned row is the count of all matching rows, not of the page; Dapper fills
            // members named RowNum or TotalRow on T when they exist.
            string counterSQL = string.Format(@"    DECLARE @Total int
	                                                SET @Total=(SELECT	COUNT(*) FROM [{0}] {1} )", GetTableName, where);

            string querySQL = counterSQL + string.Format(@"    SELECT  *
                                                                    FROM	(   SELECT	ROW_NUMBER() OVER ( {0} ) AS RowNum, 
					                                                                    TotalRow = @Total, 
					                                                                    *
			                                                                    FROM [{1}]
			                                                                    {2}    
                                                                            ) AS RowConstrainedResult
                                                                    WHERE   RowNum >= {3} AND RowNum <= {4} ORDER BY RowNum",
                                                                          order, GetTableName, where, frm, to);
            // Query buffers results by default, so the rows are already read when the connection
            // is closed below.
            var rs = _connectionFactory.GetConnection.Query<T>(querySQL);
            _connectionFactory.CloseConnection();
            return rs;
        }
        public IEnumerable<T> GetList(string where, string order, string top)
        {
            // top is pasted before the column list, so it must be a full clause such as TOP 10, or
            // empty.
            var querySQL = string.Format(" SELECT {0} * FROM [{1}] {2} {3} ", top, GetTableName, where, order);
            var rs = _connectionFactory.GetConnection.Query<T>(querySQL);
            _connectionFactory.CloseConnection();
            return rs;
        }
        public IEnumerable<T> GetList(string where, string order)
        {
            var querySQL = string.Format(" SELECT * FROM [{0}] {1} {2} ", GetTableName, where, order);
            var rs = _connectionFactory.GetConnection.Query<T>(querySQL);
            _connectionFactory.CloseConnection();
            return rs;
        }
        /// <summary>
        /// Runs caller-supplied SQL with no parameters; result columns map to members of T by name.
        /// </summary>
        public IEnumerable<T> GetListTSql(string querySQL)
        {
            var rs = _connectionFactory.GetConnection.Query<T>(querySQL);
            _connectionFactory.CloseConnection();
            return rs;
        }
        public int Counter(string querySQL)
        {
            // ExecuteScalar returns the first column of the first row, so querySQL should select
            // the count first.
            var rs = _connectionFactory.GetConnection.ExecuteScalar<int>(querySQL);
            _connectionFactory.CloseConnection();
            return rs;
        }
        public T Insert(T entity)
        {
            // SCOPE_IDENTITY returns the identity generated by this INSERT in the same batch; the
            // entity itself supplies the @ parameters named by GenInsert.
            string insertSQL = GenInsert(entity) + ";SELECT SCOPE_IDENTITY()";
            var item = _connectionFactory.GetConnection.Query<int>(insertSQL, entity)
                                                       .Take(1)
                                                       .SingleOrDefault();
            _connectionFactory.CloseConnection();
            // If T has no public Id property, GetProperty returns null and this line throws after
            // the row is already inserted.
            typeof(T).GetProperty("Id").SetValue(entity, item);
            return entity;
        }
        public List<T> Inserts(List<T> entities)
        {
            if (entities.Any())
            {
                // Entities with other non-null properties get their own column list.
                foreach (var group in entities.GroupBy(GenInsert))
                    _connectionFactory.GetConnection.Execute(group.Key, group);
                _connectionFactory.CloseConnection();
            }
            return entities;
        }
        /// <summary>
        ///  Update will return updated object.
        /// </summary>
        public T Update(T entity)
        {
            // Every non-virtual property except Id is written, including null ones, so a null
            // property sets its column to NULL.
            string updateSQL = GenUpdate(entity);
            _connectionFactory.GetConnection.Query(updateSQL, entity);
            _connectionFactory.CloseConnection();
            return entity;
        }
        /// <summary>
        /// Updates will return updated List.
        /// </summary>
        public List<T> Updates(List<T> entities)
        {
            if (entities.Any())
            {
                // GenUpdate never reads the entity's values, so the first entity's SQL fits every
                // item; Execute runs it once per entity.
                string updateSQL = GenUpdate(entities.FirstOrDefault());
                _connectionFactory.GetConnection.Execute(updateSQL, entities);
                _connectionFactory.CloseConnection();
            }
            return entities;
        }
        public void  RemoveByID(int id)
        {
            string deleteSQL = string.Format("Delete FROM [{0}] Where [Id] = @Id", GetTableName);
            _connectionFactory.GetConnection.Execute(deleteSQL, new { id = id });
            _connectionFactory.CloseConnection();
        }
        public void RemoveByKey(string key, string value)
        {
            string deleteSQL = string.Format("Delete FROM [{0}] Where [{1}] = @Value", GetTableName, EscapeIdentifier(key));
            _connectionFactory.GetConnection.Execute(deleteSQL, new { Value = value });
            _connectionFactory.CloseConnection();
        }
        public void RemoveBySQL(string where = "")
        {
            // An empty where skips the delete entirely rather than removing every row of the
            // table.
            if (where.HasValue())
            {
                string deleteSQL = string.Format("Delete FROM [{0}] {1}", GetTableName, where);
                _connectionFactory.GetConnection.Execute(deleteSQL);
                _connectionFactory.CloseConnection();
            }
        }
        public int ExecuteSQL(string querySQL, params object[] param)
        {
            // Dapper treats the object array as a sequence and runs the command once per element,
            // each element supplying one set of parameters; SetChangeDB passes a single anonymous
            // object this way.
            if (param != null && param.Any())
            {
                var rs = _connectionFactory.GetConnection.Execute(querySQL, param);
                _connectionFactory.CloseConnection();
                return rs;
            }
            else
            {
                var rs = _connectionFactory.GetConnection.Execute(querySQL);
                _connectionFactory.CloseConnection();
                return rs;
            }
        }
        public int ExecuteProcedue(string storeName, DynamicParameters parameter)
        {
            // storeName is the procedure name; the two nulls leave transaction and command timeout
            // at Dapper's defaults.
            var rs = _connectionFactory.GetConnection.Execute(storeName, parameter,null,null,CommandType.StoredProcedure);
            _connectionFactory.CloseConnection();
            return rs;
        }
        public int ExecuteProcedueList(List<StoreProcedueExecModel> storeProcedueList)
        {
            // rs sums the affected-row counts reported by each procedure.
            int rs = 0;
            if (storeProcedueList.Any())
            {
                
                foreach (var item in storeProcedueList)
                {
                    try
                    {
                        // Procedures run one after another in list order; a failure stops the
                        // loop, and nothing here undoes procedures that already ran.
                        rs = rs + _connectionFactory.GetConnection.Execute(item.StoreName, item.Parameters, null, null, CommandType.StoredProcedure);
                    }
                    catch (Exception ex)
                    {
                        // The connection is closed before rethrowing so a failing procedure does
                        // not leave it open.
                        _connectionFactory.CloseConnection();
                        throw ex;
                    }
                }
                _connectionFactory.CloseConnection();
            }
            return rs;
        }
        public string GetTableName
        {
            get
            {
                // The reflection lookup runs on every access; every query and SQL builder in this
                // class reads it.
                return TableNameMapper();
            }
        }
        private static string EscapeIdentifier(string name)
        {
            // Doubling ] keeps a key inside its bracket quotes, so a]b becomes [a]]b]; null is
            // returned unchanged.
            return name == null ? name : name.Replace("]", "]]");
        }
        private string TableNameMapper()
        {
            // map Model name with TableName get table attribute on top of Model like . eg [Table("mytablename")]
            dynamic tableAttribute = typeof(T).GetCustomAttributes(false).SingleOrDefault(attr => attr.GetType().Name == "TableAttribute");
            var tableName = string.Empty;
            // The attribute is matched by type name only and read through dynamic, so any
            // attribute named TableAttribute with a Name property works; without one the table
            // name is empty.
            if (tableAttribute != null)
            {
                tableName = tableAttribute.Name;
            }
            return tableName;
        }
        public string GenInsert(T entity)
        {
            List<string> properties = new List<string>();
            var propertyInfos = typeof(T).GetProperties();
            foreach (var item in propertyInfos)
            {
                var property = typeof(T).GetProperty(item.Name);
                // Id, virtual getters and null values are skipped, so Name = "a" with Code = null
                // gives INSERT INTO [t] ([Name]) VALUES (@Name) and the omitted column takes its
                // database default; because the text depends on values, Inserts groups entities by
                // it.
                var isVirtual = property.GetGetMethod().IsVirtual;
                if (property.Name != "Id" && !isVirtual && property.GetValue(entity, null) != null)
                    properties.Add(item.Name);
            }
            var insertSQL = string.Format(@" INSERT INTO [{0}]
                              ({1})
                            VALUES
                               ({2}) ",
                                         GetTableName,
                                         string.Join(", ", properties.Select(i => string.Format("[{0}]", i))),
                                         string.Join(", ", properties.Select(i => string.Format("@{0}", i))));
            return insertSQL;
        }
        public string GenUpdate(T entity)
        {
            List<string> properties = new List<string>();
            var propertyInfos = typeof(T).GetProperties();
            foreach (var item in propertyInfos)
            {
                // Unlike GenInsert, only property metadata is read here, so the SQL depends on T
                // alone.
                var isVirtual = typeof(T).GetProperty(item.Name).GetGetMethod().IsVirtual;
                if (!isVirtual && item.Name != "Id")
                    properties.Add(item.Name);
            }
            // Each column gets a same-named parameter, such as [Name] = @Name, and the row is
            // chosen by the entity's Id through @Id.
            var updateSQL = string.Format(@" UPDATE [{0}]
                            SET {1}
                            WHERE [Id] = @Id",
                                            GetTableName,
                                            string.Join(", ", properties.Select(p => string.Format("[{0}] = @{1}", p, p))));
            return updateSQL;
        }
        public virtual int SetChangeDB(string key = "",string guidClient="")
        {

            try
            {
                // Upserts one ellatra_config row keyed by @Key: an existing row gets the new
                // Content, otherwise a row is inserted with Site and Lang set to 'all'.
                var querySQL = @"IF EXISTS (SELECT * FROM [ellatra_config] WHERE [Key] = @Key)
                                                    BEGIN	
	                                                    UPDATE [dbo].[ellatra_config] SET [Content] = @Content WHERE [Key] = @Key
                                                    END
                                                    ELSE
                                                    BEGIN 
	                                                    INSERT INTO [ellatra_config] ([Key] ,[Content] ,[Site] ,[Lang])
                                                         VALUES (@Key ,@Content ,'all','all')
                                                    END";
                if (querySQL.HasValue())
                {
                    // Returns the affected-row count reported by ExecuteSQL.
                    return this.ExecuteSQL(querySQL, new { Key = key, Content = guidClient });
                }
                return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
