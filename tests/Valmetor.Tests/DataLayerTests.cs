using System;
using System.Linq;
using Autofac;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Domain.Customers;
using Valmetor.Services.Appointments;
using Valmetor.Services.Configs;
using Valmetor.Services.Customers;
using Xunit;

namespace Valmetor.Tests
{
    /// <summary>
    /// The layer under the controllers: services, repositories, unit of work and context on the
    /// database.
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void ConfigContentOfAMissingKeyIsEmptyAndInsertOrUpdateKeepsOneRow()
        {
            using (var site = new TestSite())
            {
                var configs = site.Scope.Resolve<IConfigService>();
                Assert.Equal("", configs.GetContent("store_name", "main", "vn"));

                configs.InsertOrUpdate("store_name", "main", "vn", "First");
                configs.Save();
                configs.InsertOrUpdate("store_name", "main", "vn", "Second");
                configs.Save();

                Assert.Equal("Second", configs.GetContent("store_name", "main", "vn"));
                Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM ellatra_config WHERE \"Key\" = 'store_name'").Single()[0]);
            }
        }
    }
}
