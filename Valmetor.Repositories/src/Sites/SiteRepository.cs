/*
 * Serves Site data entirely through inherited RepositoryBase members, keeping the connection
 * factory it forwards to the base constructor in a private field.
 */
using Valmetor.Core.Domain.Sites;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;

namespace Valmetor.Repositories.Sites
{
    public class SiteRepository : RepositoryBase<Site>, ISiteRepository
    {
        private IConnectionFactory _connectionFactory;


        public SiteRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
