/*
 * Exposes ApplicationRole data access entirely through RepositoryBase, keeping its own reference
 * to the connection factory it forwards to the base constructor.
 */
using Valmetor.Core.Domain.User;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;

namespace Valmetor.Repositories.Role
{
    public class RoleRepository : RepositoryBase<ApplicationRole>, IRoleRepository
    {
        private IConnectionFactory _connectionFactory;


        public RoleRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
