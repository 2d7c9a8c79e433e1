/*
 * Pairs a stored procedure name with Dapper parameters for ExecuteProcedueList.
 */
using Dapper;

namespace Valmetor.Data.Models
{
    public class StoreProcedueExecModel
    {
        public string StoreName { get; set; }
        public DynamicParameters Parameters { get; set; }
    }
}
