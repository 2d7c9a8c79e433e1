/*
 * Gives access to Template records through the shared repository base, built over a connection
 * factory that this class also keeps in its own field.
 */
using Valmetor.Core.Domain.Configs;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Configs
{
    public class TemplateRepository : RepositoryBase<Template>, ITemplateRepository
    {
        IConnectionFactory _connectionFactory;

        public TemplateRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
