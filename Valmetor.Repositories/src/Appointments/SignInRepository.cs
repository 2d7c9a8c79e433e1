using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Valmetor.Core.Domain.Appointments;
using Dapper;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Appointments
{
    public interface ISignInRepository : IRepository<SignIn>
    {
    }

    /// <summary>
    /// Repository for SignIn rows; all of its data access comes from RepositoryBase&lt;SignIn&gt;.
    /// </summary>
    public class SignInRepository : RepositoryBase<SignIn>, ISignInRepository
    {

        /// <summary>
        /// The factory is handed to the base class.
        /// </summary>
        public SignInRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }

    }
}
