/*
 * Covers the kiosk's service controller: the appointment and service lists, the category, item and
 * technician choices, and signing in customers with or without an appointment. Rows are written
 * straight into tables through Row, which fills the required columns a test leaves out, so each
 * test names only the columns it cares about. Results are read from JSON or view models, and from
 * the sign-in, message and appointment tables.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Valmetor.WebSignIn.Controllers;
using Valmetor.WebSignIn.Models.EntityModel;
using Xunit;

namespace Valmetor.Tests
{
    /// <summary>
    /// The kiosk's service screens and sign-ins (Service/*) on the database.
    /// </summary>
    public class ServiceControllerTests
    {
        /// <summary>
        /// The column named after today's weekday, such as WorkMonday on a Monday. Every seeded
        /// technician sets it to 1.
        /// </summary>
        private static readonly string Today = "Work" + DateTime.Today.DayOfWeek;

        /// <summary>
        /// Inserts a row; NOT NULL columns not given get 0, "" or now. Returns its Id.
        /// </summary>
        private static long Row(TestSite site, string table, params object[] pairs)
        {
            // Each SQLite table_info row is cid, name, type, notnull, default, pk. The filter
            // keeps NOT NULL columns that are not part of the primary key, so Id is left for the
            // database to assign.
            var values = site.Sql("PRAGMA table_info(" + table + ")").Where(c => (long)c[3] == 1 && (long)c[5] == 0)
                .ToDictionary(c => (string)c[1], c => (object)((string)c[2] == "DATETIME" ? (object)DateTime.Now : (string)c[2] == "TEXT" ? "" : (object)0));
            // pairs alternates column name and value. A given value replaces the placeholder or
            // adds a column that was not required.
            for (var i = 0; i < pairs.Length; i += 2)
                values[(string)pairs[i]] = pairs[i + 1];
            var names = values.Keys.ToList();
            // Column names are quoted and the values bound as @p0, @p1 and so on. A dictionary's
            // Keys and Values enumerate in the same order, so each name meets its value.
            site.Sql("INSERT INTO " + table + " (\"" + string.Join("\",\"", names) + "\") VALUES (" + string.Join(",", names.Select((n, i) => "@p" + i)) + ")", values.Values.ToArray());
            // MAX(Id) is the new row's Id as long as nothing else inserts in between and Ids only
            // grow.
            return (long)site.Sql("SELECT MAX(Id) FROM " + table).Single()[0];
        }

        private static long Customer(TestSite site, params object[] pairs)
        {
            // The default names come first, so pairs passed later overwrite them inside Row.
            return Row(site, "ellatra_customer", new object[] { "FirstName", "Ann", "LastName", "Lee", "FullName", "Ann Lee" }.Concat(pairs).ToArray());
        }

        /// <summary>
        /// Sets the five reward configs with a money value of 50. The type, point and VIP point
        /// vary from test to test.
        /// </summary>
        private static void Reward(TestSite site, string type, string point, string vipPoint)
        {
            site.Config("reward_discount_enable", "true");
            site.Config("reward_discount_type", type);
            site.Config("reward_discount_money", "50");
            site.Config("reward_discount_point", point);
            site.Config("reward_discount_vip_point", vipPoint);
        }

        [Fact]
        public void ReloadAppointmentListsTodaysOpenAppointmentsAndTechniciansInTurn()
        {
            using (var site = new TestSite())
            {
                // A technician covering products 1 and 2 who works today and turned in today. The
                // stored color integer must come back as the hex string asserted below.
                var tech = Row(site, "ellatra_employee", "FullName", "Mai Tran", "PIDs", ",1,2,", "BackgroundColor", "-65536", Today, 1, "TurnIn", DateTime.Today);
                var cus = Customer(site);
                // Today's open appointment, with a detail marked Request, is the only one that
                // must be listed.
                var app = Row(site, "ellatra_appointment", "CustomerID", cus, "EmployeeID", tech, "StartDate", DateTime.Today.AddHours(10), "EndDate", DateTime.Today.AddHours(11));
                Row(site, "ellatra_appointment_detail", "AppointID", app, "Request", 1);
                // Left out of the list: one appointment already checked in and one from yesterday.
                Row(site, "ellatra_appointment", "CustomerID", cus, "CheckIn", 1, "StartDate", DateTime.Today.AddHours(12));
                Row(site, "ellatra_appointment", "CustomerID", cus, "StartDate", DateTime.Today.AddDays(-1));
                site.Config("quicksignin_no_service", "true");

                var json = TestSite.Json(site.Controller<ServiceController>().ReloadAppointment());

                var t = json["technicians"].Single();
                Assert.Equal("Mai Tran", (string)t["FullName"]);
                // PIDs is stored wrapped in commas and comes back as the list of ids without the
                // empty ends.
                Assert.Equal(new[] { "1", "2" }, t["pid"].Select(i => (string)i));
                Assert.Equal("#ff0000", (string)t["color"]);
                var a = json["appoints"].Single();
                Assert.Equal(app, (long)a["id"]);
                Assert.Equal(cus, (long)a["cusID"]);
                // The detail row names no employee, so the technician shown comes through the
                // appointment's EmployeeID.
                Assert.Equal("Mai Tran", (string)a["details"].Single()["technician"]);
                Assert.Equal("true", (string)json["qu"]);
                Assert.Equal("", (string)json["p"]);
            }
        }

        [Fact]
        public void ReloadServiceGivesOnlineCategoriesAndProductsWithRowCounts()
        {
            using (var site = new TestSite())
            {
                // rowCategory is 2 although only one category is listed, so it is not the count of
                // listed categories.
                var cat = Row(site, "ellatra_category", "Name", "Nails", "Type", "service", "DisplayOnline", 1, "StatusOnline", 1, "OrderOnline", 4);
                Row(site, "ellatra_category", "Name", "Hidden", "Type", "service", "StatusOnline", 1);
                // WorkTime "90" is shown as 1h30, and Price is formatted as currency.
                Row(site, "ellatra_product", "Name", "Manicure", "cID", cat, "DisplayOnline", 1, "StatusOnline", 1, "OrderOnline", 1, "Price", 25m, "WorkTime", "90");

                var json = TestSite.Json(site.Controller<ServiceController>().ReloadService());

                Assert.Equal("Nails", (string)json["categories"].Single()["Name"]);
                Assert.Equal(2, (int)json["rowCategory"]);
                var p = json["products"].Single();
                Assert.Equal(new object[] { cat, "Manicure", "1h30", String.Format("{0:C}", 25m) }, new object[] { (long)p["CatID"], (string)p["Name"], (string)p["WorkTime"], (string)p["Price"] });
                Assert.Equal(1, (int)json["rowProduct"]);
            }
        }

        [Fact]
        public void IndexSaleItemsAndEmployeesGiveTheKioskChoicesFromTheDatabase()
        {
            using (var site = new TestSite())
            {
                var cat = Row(site, "ellatra_category", "Name", "Nails", "Type", "service", "DisplayOnline", 1);
                var prod = Row(site, "ellatra_product", "Name", "Manicure", "cID", cat, "DisplayOnline", 1, "Price", 25m);
                // A product in another category must not show under this one.
                Row(site, "ellatra_product", "Name", "Other", "cID", cat + 1, "DisplayOnline", 1);
                Row(site, "ellatra_employee", "FullName", "Mai Tran", "PIDs", "," + prod + ",", Today, 1);
                // A technician whose PIDs lacks the chosen product must be left out.
                Row(site, "ellatra_employee", "FullName", "Other Skill", "PIDs", ",99,", Today, 1);
                site.Config("virtual_price", "5");
                var controller = site.Controller<ServiceController>();

                var index = (ChooseServiceView)((ViewResult)controller.Index(new FormCollection())).Model;
                Assert.Equal("Nails", index.Categories.Single().Name);

                var items = (ChooseServiceView)((ViewResult)controller.SaleItems(TestSite.Form("cID", cat.ToString()))).Model;
                Assert.Equal("Nails", items.Category.Name);
                Assert.Equal(String.Format("{0:C}", 25m), items.SaleItems.Single().Price);
                Assert.Equal(5m, items.VirtualPrice);

                // Only the technician whose PIDs holds the seeded product is offered; 98 matches
                // nobody.
                var employees = (ChooseEmployeeView)((ViewResult)controller.Employees(TestSite.Form("sID", prod + ",98"))).Model;
                Assert.Equal("Mai Tran", employees.Employees.Single().FullName);
            }
        }

        [Fact]
        public void CompleteAppointmentSignsInTodaysAppointmentWithMessageAndReward()
        {
            using (var site = new TestSite())
            {
                // A patron discount of 12.5 and a spend of 80.
                var cus = Customer(site, "DiscountPatron", 12.5m, "TotalMonenRewardDiscount", 80m);
                var app = Row(site, "ellatra_appointment", "CustomerID", cus, "StartDate", DateTime.Today.AddHours(10), "EndDate", DateTime.Today.AddHours(11));
                Row(site, "ellatra_appointment_detail", "AppointID", app, "EmployeeID", 3, "PID", "7", "Request", 1);
                // Type true with point 10 gives the 10.00% reward. The VIP value 0 plays no part
                // because this customer is not a VIP.
                Reward(site, "true", "10", "0");

                var json = TestSite.Json(site.Controller<ServiceController>().CompleteAppointment(TestSite.Form("cusID", cus.ToString(), "appID", app.ToString())));

                Assert.Equal(new object[] { true, "Ann Lee", "12.50", "10.00%" }, new object[] { (bool)json["success"], (string)json["name"], (string)json["discount_points"], (string)json["discount_reward"] });
                Assert.Equal(1L, site.Sql("SELECT CheckIn FROM ellatra_appointment").Single()[0]);
                var signIn = site.Sql("SELECT Id, CustomerID, EmployeeID, AppointmentID, ServiceIDs FROM ellatra_signin").Single();
                // The sign-in records the appointment Id as well as the detail's technician and
                // service.
                Assert.Equal(new object[] { cus, 3L, app, "7" }, signIn.Skip(1));
                Assert.Equal(new object[] { signIn[0], "signin", "Ann Lee" }, site.Sql("SELECT LinkID, Url, Name FROM ellatra_message").Single());
            }
        }

        [Fact]
        public void CompleteAppointmentRefusesAnUnknownCustomerAndSignsInNobodyWithoutAnAppointmentToday()
        {
            using (var site = new TestSite())
            {
                var cus = Customer(site);
                // The only appointment is tomorrow, so there is none to complete today.
                var app = Row(site, "ellatra_appointment", "CustomerID", cus, "StartDate", DateTime.Today.AddDays(1));
                var controller = site.Controller<ServiceController>();

                // cus + 1 is an Id that no customer has.
                var unknown = TestSite.Json(controller.CompleteAppointment(TestSite.Form("cusID", (cus + 1).ToString())));
                Assert.Equal(new object[] { false, "customer" }, new object[] { (bool)unknown["success"], (string)unknown["message"] });

                var none = TestSite.Json(controller.CompleteAppointment(TestSite.Form("cusID", cus.ToString(), "appID", app.ToString())));
                Assert.Equal(new object[] { false, "appointment" }, new object[] { (bool)none["success"], (string)none["message"] });
                Assert.Empty(site.Sql("SELECT Id FROM ellatra_signin"));
                // The appointment is left not checked in.
                Assert.Equal(0L, site.Sql("SELECT CheckIn FROM ellatra_appointment").Single()[0]);
            }
        }

        [Fact]
        public void CompleteSignsInAWalkInWithChosenServicesAndTechnician()
        {
            using (var site = new TestSite())
            {
                // A VIP with a spend of 80. With type false, the VIP value 5 is the reward, shown
                // as $5.00, and discount_points stays empty.
                var cus = Customer(site, "VIP", 1, "TotalMonenRewardDiscount", 80m);
                Reward(site, "false", "3", "5");

                // A walk-in: services 1 and 2 and technician 4 come from the form, and no
                // appointment is involved, so AppointmentID stays null.
                var json = TestSite.Json(site.Controller<ServiceController>().Complete(TestSite.Form("sID", "1,2", "eID", "4", "cID", cus.ToString())));

                Assert.Equal(new object[] { true, "Ann Lee", "", "$5.00" }, new object[] { (bool)json["success"], (string)json["name"], (string)json["discount_points"], (string)json["discount_reward"] });
                var signIn = site.Sql("SELECT Id, CustomerID, EmployeeID, AppointmentID, ServiceIDs, StartDate, EndDate FROM ellatra_signin").Single();
                Assert.Equal(new object[] { cus, 4L, DBNull.Value, "1,2" }, signIn.Skip(1).Take(4));
                // EndDate is 15 minutes after StartDate. The upper bound leaves a margin of under
                // a second.
                Assert.InRange(((DateTime)signIn[6] - (DateTime)signIn[5]).TotalMinutes, 15, 15.01);
                Assert.Equal(signIn[0], site.Sql("SELECT LinkID FROM ellatra_message WHERE Url = 'signin'").Single()[0]);
            }
        }

        [Fact]
        public void CompleteRefusesNoServiceAndAnUnknownCustomer()
        {
            using (var site = new TestSite())
            {
                var controller = site.Controller<ServiceController>();
                // Without sID or noService, the sign-in is refused with no_service. With noService
                // but an unknown customer, it is refused with customer.
                var noService = TestSite.Json(controller.Complete(TestSite.Form("cID", Customer(site).ToString())));
                var unknown = TestSite.Json(controller.Complete(TestSite.Form("noService", "true", "cID", "99")));

                Assert.Equal(new[] { "no_service", "customer" }, new[] { (string)noService["message"], (string)unknown["message"] });
                Assert.Empty(site.Sql("SELECT Id FROM ellatra_signin"));
            }
        }

        [Fact]
        public void CheckInListsTodaysWaitingSignIns()
        {
            using (var site = new TestSite())
            {
                var cus = Customer(site);
                var time = DateTime.Today.AddHours(9);
                // Of the three sign-ins only the first is listed: the second is already working
                // and the third is from yesterday.
                Row(site, "ellatra_signin", "CustomerID", cus, "TimeSignin", time);
                Row(site, "ellatra_signin", "CustomerID", cus, "TimeSignin", time, "IsWorking", 1);
                Row(site, "ellatra_signin", "CustomerID", cus, "TimeSignin", time.AddDays(-1));

                var json = TestSite.Json(site.Controller<ServiceController>().CheckIn(new FormCollection()));

                var row = json["data"].Single();
                // value is the sign-in time as short date and short time in the current culture.
                Assert.Equal(new[] { String.Format("{0:d}, {0:t}", time), "Ann Lee" }, new[] { (string)row["value"], (string)row["name"] });
            }
        }
    }
}
