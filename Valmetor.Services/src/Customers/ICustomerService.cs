/*
 * Adds a LastID method returning an int to the generic customer operations.
 */
using System;
using System.Linq;
using Valmetor.Core.Domain.Customers;
using Valmetor.Core.Data;
using Valmetor.Repositories.Customers;

namespace Valmetor.Services.Customers
{
    public interface ICustomerService : IService<Customer>
    {
        int LastID();
    }
}
