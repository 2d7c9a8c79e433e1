/*
 * Exercises the kiosk controllers against a test database: the start page, customer lookup and
 * sign-in, reward figures, new customers and the banner editor. Configs and customers are seeded
 * through TestSite, each action is called directly, and its JSON, view model or written rows are
 * checked. Jane builds the customer most tests share, with a phone stored through EncryptPhone and
 * a patron discount of 12.5.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Domain.Customers;
using Valmetor.WebSignIn.Controllers;
using Valmetor.WebSignIn.Models.EntityView;
using Xunit;

namespace Valmetor.Tests
{
    /// <summary>
    /// The kiosk's start page, customers and the banner editor (Home, Customer, Banner).
    /// </summary>
    public class KioskTests
    {
        private static Customer Jane()
        {
            // Cell holds the phone as EncryptPhone returns it. Lookups by the plain number succeed
            // only if the controller turns the input into the same stored form.
            return new Customer { FirstName = "Jane", LastName = "Doe", FullName = "Jane Doe", Cell = "5551234".EncryptPhone(), DiscountPatron = 12.5m };
        }

        [Fact]
        public void HomeIndexShowsTheStoreSettings()
        {
            using (var site = new TestSite())
            {
                site.Config("store_name", "Nail Bar");
                site.Config("store_ads_content", "<b>Sale</b>");
                // A store_name set for the en language must not replace the one set through the
                // short overload; Index still shows Nail Bar.
                site.Config("store_name", "Other store", "main", "en");

                var model = (HomeView)((ViewResult)site.Controller<HomeController>().Index()).Model;

                Assert.Equal("Nail Bar", model.StoreName);
                Assert.Equal("<b>Sale</b>", model.BannerAds);
                Assert.Equal("", model.Footer);
            }
        }

        [Fact]
        public void CheckPhoneFindsTheCustomerByTheStoredPhone()
        {
            using (var site = new TestSite())
            {
                site.Add(Jane());
                var home = site.Controller<HomeController>();

                // The phone is posted plain and must still match the encoded Cell stored by Jane.
                var found = TestSite.Json(home.CheckPhone(TestSite.Form("phone", "5551234")));
                Assert.True((bool)found["status"]);
                Assert.Equal("Jane Doe", (string)found["fullName"]);

                var unknown = TestSite.Json(home.CheckPhone(TestSite.Form("phone", "5550000")));
                Assert.False((bool)unknown["status"]);
                // A number with no customer gives status false with type customer.
                Assert.Equal("customer", (string)unknown["type"]);
            }
        }

        [Fact]
        public void CheckAppointmentSignsInTodaysAppointment()
        {
            using (var site = new TestSite())
            {
                var jane = Jane();
                // A spend of 100 passes the money value of 50. With type true, the point value 10
                // comes back as the 10.00% discount asserted below.
                jane.TotalMonenRewardDiscount = 100;
                site.Add(jane);
                var start = DateTime.Today.AddHours(15);
                site.Add(new Appointment
                {
                    CustomerID = jane.Id, StartDate = start, EndDate = start.AddHours(1),
                    AppointmentDetails = new[] { new AppointmentDetail { PID = "7", EmployeeID = 3, Request = true } }
                });
                site.Config("reward_discount_enable", "true");
                site.Config("reward_discount_type", "true");
                site.Config("reward_discount_money", "50");
                site.Config("reward_discount_point", "10");

                // One call marks today's appointment checked in, writes a sign-in from the
                // detail's technician and service, and writes a message that points at that
                // sign-in.
                var answer = TestSite.Json(site.Controller<HomeController>().CheckAppointment(TestSite.Form("cusID", jane.Id.ToString())));

                Assert.Equal("complete", (string)answer["type"]);
                Assert.Equal("Jane Doe", (string)answer["fullName"]);
                // discountPatron is the customer's 12.5 formatted with two decimals.
                Assert.Equal("12.50", (string)answer["discountPatron"]);
                Assert.Equal("10.00%", (string)answer["discount"]);
                Assert.Equal(1L, site.Sql("SELECT CheckIn FROM ellatra_appointment").Single()[0]);
                var signIn = site.Sql("SELECT Id, CustomerID, EmployeeID, ServiceIDs FROM ellatra_signin").Single();
                // The sign-in takes employee 3 and service "7" from the appointment detail. The
                // customer Id is read back as a 64-bit value.
                Assert.Equal(new object[] { (long)jane.Id, 3L, "7" }, signIn.Skip(1));
                // The message links to the new sign-in through its Id.
                Assert.Equal(new object[] { signIn[0], "signin", "Jane Doe" }, site.Sql("SELECT LinkID, Url, Name FROM ellatra_message").Single());

                // Checked in once: a second try finds no open appointment and writes nothing.
                site.NewRequest();
                var again = TestSite.Json(site.Controller<HomeController>().CheckAppointment(TestSite.Form("cusID", jane.Id.ToString())));
                Assert.Equal("appointment", (string)again["type"]);
                Assert.Single(site.Sql("SELECT Id FROM ellatra_signin"));
                Assert.Single(site.Sql("SELECT Id FROM ellatra_message"));
            }
        }

        [Fact]
        public void CheckAppointmentTellsAnUnknownCustomerFromOneWithoutAnAppointmentToday()
        {
            using (var site = new TestSite())
            {
                var jane = Jane();
                site.Add(jane);
                var yesterday = DateTime.Today.AddDays(-1);
                // An appointment from yesterday must not count as today's.
                site.Add(new Appointment { CustomerID = jane.Id, StartDate = yesterday, EndDate = yesterday });
                var home = site.Controller<HomeController>();

                // An unknown Id answers customer, while a known customer without an appointment
                // today answers appointment. Neither writes a sign-in.
                Assert.Equal("customer", (string)TestSite.Json(home.CheckAppointment(TestSite.Form("cusID", "999")))["type"]);
                Assert.Equal("appointment", (string)TestSite.Json(home.CheckAppointment(TestSite.Form("cusID", jane.Id.ToString())))["type"]);
                Assert.Empty(site.Sql("SELECT Id FROM ellatra_signin"));
            }
        }

        [Fact]
        public void ReloadCustomerListsDecryptedPhonesAndTheDuplicateOption()
        {
            using (var site = new TestSite())
            {
                site.Add(Jane());
                // allow_duplicate_phone comes back in the answer as DuplicatePhoneOption.
                site.Config("allow_duplicate_phone", "true");

                var answer = TestSite.Json(site.Controller<CustomerController>().ReloadCustomer());

                Assert.True((bool)answer["DuplicatePhoneOption"]);
                // The list shows the phone in plain form, not as it is stored in Cell.
                Assert.Equal("5551234", (string)answer["Lst"].Single()["Phone"]);
            }
        }

        [Fact]
        public void CheckReWardGivesPointsAndTheVipDiscount()
        {
            using (var site = new TestSite())
            {
                var jane = Jane();
                jane.VIP = true;
                // A spend of 80 passes the money value of 50. Because the customer is a VIP, the
                // VIP value 8 applies rather than 5, shown as money because the type is false.
                // TotalPoint shows the patron discount 12.50.
                jane.TotalMonenRewardDiscount = 80;
                site.Add(jane);
                site.Config("reward_discount_enable", "true");
                site.Config("reward_discount_type", "false");
                site.Config("reward_discount_money", "50");
                site.Config("reward_discount_point", "5");
                site.Config("reward_discount_vip_point", "8");
                var customers = site.Controller<CustomerController>();

                var answer = TestSite.Json(customers.CheckReWard(TestSite.Form("id", jane.Id.ToString())));
                Assert.Equal("12.50", (string)answer["data"]["TotalPoint"]);
                Assert.Equal("$8.00", (string)answer["data"]["DiscountPoint"]);

                // An Id with no customer answers status false.
                Assert.False((bool)TestSite.Json(customers.CheckReWard(TestSite.Form("id", "999")))["status"]);
            }
        }

        [Fact]
        public void AddNewCustomerShowsTheFormAndSavesTheCustomer()
        {
            using (var site = new TestSite())
            {
                var customers = site.Controller<CustomerController>();
                // The overload without arguments only returns the partial form by name.
                Assert.Equal("AddNewCustomer", ((PartialViewResult)customers.AddNewCustomer()).ViewName);

                // The names and city come in mixed case and the phone in plain form, so the stored
                // row shows how the save normalises and encodes them.
                var posted = new Customer { FirstName = "jANE", LastName = "doe", Cell = "5551234", City = "new york" };
                // The birth date arrives as separate day, month and year fields.
                var answer = TestSite.Json(customers.AddNewCustomer(TestSite.Form("day", "25", "month", "3", "year", "1990"), posted));

                Assert.True((bool)answer["Ok"]);
                Assert.Equal("Jane Doe", (string)answer["FullName"]);
                var row = site.Sql("SELECT Id, Cell, City, FullNameNumber, date(DOB) FROM ellatra_customer").Single();
                // The stored row must hold the encoded phone, the title-cased city, the fixed
                // expected FullNameNumber and the date assembled from the three fields.
                Assert.Equal(new object[] { (long)answer["Id"], "5551234".EncryptPhone(), "New York", "5263 363", "1990-03-25" }, row);
            }
        }

        [Fact]
        public void BannerEditorShowsAndSavesTheAdsContent()
        {
            using (var site = new TestSite())
            {
                site.Config("store_ads_content", "<p>Old</p>");
                var banner = site.Controller<BannerController>();

                // The view engine looks for Views/{controller}/{view}.cshtml under the names the redirect
                // gives; this host's file system tells their case apart.
                var redirect = ((RedirectToRouteResult)banner.Index()).RouteValues;
                // Config without a form passes the stored ads content as the model, under the view
                // name that Index redirects to.
                var page = (PartialViewResult)banner.Config();
                Assert.Equal("<p>Old</p>", page.Model);
                Assert.Equal((string)redirect["action"], page.ViewName);
                Assert.True(File.Exists(Path.Combine(TestSite.RepoDir, "Valmetor.WebSignIn/Views",
                    (string)redirect["controller"], page.ViewName + ".cshtml")), "no view for " + string.Join("/", redirect.Values));

                // Posting the editor field saves it to store_ads_content and reports success in
                // ViewBag.Msg.
                var saved = (PartialViewResult)banner.Config(TestSite.Form("editor", "<p>New</p>"));
                Assert.Equal("Update content Successfull!", saved.ViewBag.Msg);
                Assert.Equal("<p>New</p>", site.Sql("SELECT Content FROM ellatra_config WHERE \"Key\" = 'store_ads_content'").Single()[0]);
            }
        }
    }
}
