/*
 * Gives access to Turn records through the shared repository base, built over a connection factory
 * that this class also keeps in its own field.
 */
using Valmetor.Core.Domain.Employees;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Employees
{
    public class TurnRepository : RepositoryBase<Turn>, ITurnRepository
    {
        IConnectionFactory _connectionFactory;

        public TurnRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
     
    }
}
