/*
 * Tests the data layer on its own. Each fact opens a TestSite, then either resolves a service from
 * the site's Autofac scope or opens its own data context, and acts through it. It then reads the
 * stored rows back with raw SQL through site.Sql. Reading the tables, rather than tracked
 * entities, shows what a Save actually wrote. The Single() and COUNT(*) checks rely on each site's
 * tables starting empty.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Domain.Customers;
using Valmetor.Data;
using Valmetor.Data.Extensions;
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
                // A key that was never stored reads back as the empty string, not null.
                Assert.Equal("", configs.GetContent("store_name", "main", "vn"));

                configs.InsertOrUpdate("store_name", "main", "vn", "First");
                configs.Save();
                // The second InsertOrUpdate uses the same key, site and language, so it must
                // update the row the first save wrote instead of adding another.
                configs.InsertOrUpdate("store_name", "main", "vn", "Second");
                configs.Save();

                Assert.Equal("Second", configs.GetContent("store_name", "main", "vn"));
                // COUNT(*) comes back boxed as a 64-bit integer, so the expected value is 1L. An
                // int 1 would not compare equal as an object.
                Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM ellatra_config WHERE \"Key\" = 'store_name'").Single()[0]);
            }
        }
        [Fact]
        public void SavingACustomerWritesItsChangeMarker()
        {
            using (var site = new TestSite())
            {
                var customers = site.Scope.Resolve<ICustomerService>();
                customers.Insert(new Customer { FirstName = "Ann", FullName = "Ann Lee" });
                customers.Save();

                // LastID must report the key the database gave the new row, which is positive once
                // the insert has gone through.
                Assert.True(customers.LastID() > 0);
                // Saving a customer through the service also leaves a config row under
                // data_change_customer, with Site and Lang both "all", so the marker is not tied
                // to one site or language.
                var marker = site.Sql("SELECT Site, Lang FROM ellatra_config WHERE \"Key\" = 'data_change_customer'").Single();
                Assert.Equal(new object[] { "all", "all" }, marker);
            }
        }

        [Fact]
        public void ALambdaQueryBringsAnAppointmentWithItsDetails()
        {
            using (var site = new TestSite())
            {
                // Ten o'clock today keeps the start and the one-hour end inside the same day and
                // year that the filter below tests.
                var today = DateTime.Today.AddHours(10);
                site.Add(new Appointment
                {
                    StartDate = today, EndDate = today.AddHours(1),
                    AppointmentDetails = new[] { new AppointmentDetail { PID = "1" }, new AppointmentDetail { PID = "2" } }
                });

                // GetList takes a filter and an ordering function. The year and CheckIn filter
                // must match exactly this appointment, and Single throws on zero or several
                // matches.
                var found = site.Scope.Resolve<IAppointmentService>()
                    .GetList(i => i.StartDate.Year == today.Year && !i.CheckIn, o => o.OrderBy(i => i.StartDate)).Single();

                // The found appointment must carry both detail rows. Sorting the PIDs keeps the
                // check from depending on load order.
                Assert.Equal(new[] { "1", "2" }, found.AppointmentDetails.Select(d => d.PID).OrderBy(p => p));
            }
        }

        [Fact]
        public void RefreshingAllEntitiesReloadsSavedRowsBesideAnUnsavedOne()
        {
            // This context is separate from the site's services, so the entities it tracks can go
            // stale against the database.
            using (var site = new TestSite())
            using (var context = new ValmetorDataContext())
            {
                site.Add(new Customer { FirstName = "Ann" });
                var ann = context.Set<Customer>().Single();
                // This customer is only added to the context and never saved, so it is tracked as
                // Added with no row behind it.
                context.Set<Customer>().Add(new Customer { FirstName = "Bo" });
                // The raw UPDATE changes the stored row behind the context, leaving its tracked
                // copy of the customer stale.
                site.Sql("UPDATE ellatra_customer SET FirstName = 'Anne'");

                // StoreWins makes database values replace the tracked ones. The call must not
                // throw because of the Added customer sitting beside the saved one.
                context.RefreshAllEntites(RefreshMode.StoreWins);

                Assert.Equal("Anne", ann.FirstName);
            }
        }

        [Fact]
        public async Task AFailedLookupByKeyReachesTheCaller()
        {
            // The exception from a lookup with a key of the wrong type must come out of the
            // returned task rather than being swallowed.
            using (var site = new TestSite())
            {
                // The key of a customer is a number.
                await Assert.ThrowsAnyAsync<Exception>(() => site.Scope.Resolve<ICustomerService>().FindAsync("Ann"));
            }
        }
    }
}
