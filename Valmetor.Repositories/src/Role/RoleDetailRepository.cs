/*
 * Exposes RoleDetail data access entirely through RepositoryBase, built from a connection factory
 * that is handed to the base and also stored in a field.
 */
using Valmetor.Core.Domain.User;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;

namespace Valmetor.Repositories.Role
{
    public class RoleDetailRepository : RepositoryBase<RoleDetail>, IRoleDetailRepository
    {
        private IConnectionFactory _connectionFactory;
        public RoleDetailRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
