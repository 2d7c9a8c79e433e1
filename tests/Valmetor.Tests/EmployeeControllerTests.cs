/*
 * Drives the employee controller's page, passcode check, clock in, clock out and payroll actions
 * against a test database. Between actions the tests call site.NewRequest, so each action runs as
 * a separate request. Technicians are built by Tech and stored with site.Add. Each test then reads
 * the controller's JSON through TestSite.Json or its view model, and checks the rows the actions
 * left with raw SQL. The payroll tests work every figure out by hand in comments, so a changed
 * formula shows up as one specific mismatched field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Valmetor.Core.Domain.Employees;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Domain.Reports;
using Valmetor.WebSignIn.Controllers;
using Valmetor.WebSignIn.Models.EntityView;
using Xunit;

namespace Valmetor.Tests
{
    /// <summary>
    /// The employee page (J13), clock in / out (J14) and the payroll (J15), each action in its own request.
    /// </summary>
    public class EmployeeControllerTests
    {
        /// <summary>
        /// Builds a technician of type Service whose Password holds the passcode as EncryptBase64
        /// returns it. The passcode actions find the employee from the plain passcode posted in the
        /// form.
        /// </summary>
        private static Employee Tech(string name, string passcode)
        {
            return new Employee { FullName = name, Type = "Service", Password = passcode.EncryptBase64() };
        }

        /// <summary>
        /// Formats a value as currency in the current culture. The hard-coded strings such as
        /// "$17.00" further down assume a culture where 25 gives $25.00.
        /// </summary>
        private static string C(decimal value)
        {
            return string.Format("{0:c}", value);
        }

        /// <summary>
        /// Returns the first column of a query that must yield exactly one row; Single throws on
        /// none or several.
        /// </summary>
        private static object Column(TestSite site, string sql, params object[] args)
        {
            return site.Sql(sql, args).Single()[0];
        }

        [Fact]
        public void IndexShowsTheStoreTextsAndCheckPassCodeFindsTheEmployee()
        {
            using (var site = new TestSite())
            {
                site.Config("store_name", "Valmetor Nails");
                site.Config("copyright", "(c) Valmetor");
                var ann = Tech("Ann", "1234");
                site.Add(ann);

                var model = (HomeView)((ViewResult)site.Controller<EmployeeController>().Index()).Model;
                Assert.Equal(new[] { "Valmetor Nails", "(c) Valmetor", "" }, new[] { model.StoreName, model.Footer, model.NoCheckIn });

                // A fresh request keeps the passcode check from running inside the request that
                // served Index.
                site.NewRequest();
                // The form posts the plain passcode. The answer must carry the stored employee's
                // Id and name.
                var json = TestSite.Json(site.Controller<EmployeeController>().CheckPassCode(TestSite.Form("passcode", "1234")));
                Assert.True((bool)json["status"]);
                Assert.Equal(ann.Id, (int)json["id"]);
                Assert.Equal("Ann", (string)json["name"]);
            }
        }

        [Fact]
        public void AWrongPasscodeIsRefusedByCheckPassCodeClockInAndClockOut()
        {
            using (var site = new TestSite())
            {
                site.Add(Tech("Ann", "1234"));
                var form = TestSite.Form("passcode", "4321");
                var controller = site.Controller<EmployeeController>();
                // All three actions get the same wrong passcode and must give the same JSON body.
                // It is compared as compact text, so key order and any extra field count.
                foreach (var result in new[] { controller.CheckPassCode(form), controller.ClockIn(form), controller.ClockOut(form) })
                    Assert.Equal("{\"status\":false,\"error\":\"employee\"}", TestSite.Json(result).ToString(Newtonsoft.Json.Formatting.None));
                // A refused ClockIn must not open a salary row.
                Assert.Equal(0L, Column(site, "SELECT COUNT(*) FROM ellatra_salary"));
            }
        }

        [Fact]
        public void ClockInOpensTheDaysTurnAndTimeRowAndClockOutClosesThem()
        {
            using (var site = new TestSite())
            {
                var ann = Tech("Ann", "1234");
                var bo = Tech("Bo", "5678");
                // The second technician is already clocked in and holds turn position 2, with a
                // turn row for today totalling 3.
                bo.ClockIn = true;
                bo.TurnIn = DateTime.Now;
                bo.TurnCurrent = 2;
                // site.Add takes several entities in one call. The turn row refers to the second
                // technician by object rather than by Id.
                site.Add(ann, bo, new EmployeeTurn { Date = DateTime.Today, Employee = bo, TotalTurn = 3 });

                var json = TestSite.Json(site.Controller<EmployeeController>().ClockIn(TestSite.Form("passcode", "1234")));
                Assert.Equal("Welcome Ann!<br>You are Clock In Successful", (string)json["message"]);
                // Booleans come back from the database as 64-bit integers, hence 1L for ClockIn
                // and 0L for TurnWork.
                Assert.Equal(new object[] { 1L, 0L }, site.Sql("SELECT ClockIn, TurnWork FROM ellatra_employee WHERE Id = @p0", ann.Id).Single());
                // The new turn starts level with the others who are not working: Bo's 3.
                Assert.Equal(3m, Convert.ToDecimal(Column(site, "SELECT TotalTurn FROM ellatra_employee_turn WHERE EmployeeID = @p0 AND Date = @p1", ann.Id, DateTime.Today)));
                // ClockIn opens one salary row for today with CheckIn set and CheckOut still
                // empty.
                Assert.Equal(1L, Column(site, "SELECT COUNT(*) FROM ellatra_salary WHERE EmployeeID = @p0 AND WorkDay = @p1 AND CheckIn IS NOT NULL AND CheckOut IS NULL", ann.Id, DateTime.Today));

                site.NewRequest();
                json = TestSite.Json(site.Controller<EmployeeController>().ClockOut(TestSite.Form("passcode", "1234")));
                Assert.Equal("You are Clock Out Successful", (string)json["message"]);
                // Exactly one salary row of this technician has CheckOut set, which shows ClockOut
                // closed the row that ClockIn opened.
                Assert.Equal(1L, Column(site, "SELECT COUNT(*) FROM ellatra_salary WHERE EmployeeID = @p0 AND CheckOut IS NOT NULL", ann.Id));
                // ClockOut clears ClockIn and TurnIn, sets TurnOut and puts TurnCurrent back to 0.
                Assert.Equal(new object[] { 0L, DBNull.Value, 1L, 0L }, site.Sql("SELECT ClockIn, TurnIn, TurnOut, TurnCurrent FROM ellatra_employee WHERE Id = @p0", ann.Id).Single());
                // The turns still held are numbered again from 1.
                Assert.Equal(1L, Column(site, "SELECT TurnCurrent FROM ellatra_employee WHERE Id = @p0", bo.Id));
            }
        }

        [Fact]
        public void ClockInTwiceGivesTheTimeAndClockOutWarnsWhenNotInOrWorking()
        {
            using (var site = new TestSite())
            {
                // This technician is clocked in and marked as working, the state in which ClockOut
                // must refuse.
                var working = Tech("Cy", "9999");
                working.ClockIn = true;
                working.TurnWork = true;
                site.Add(Tech("Ann", "1234"), Tech("Bo", "5678"), working);
                // The first ClockIn runs in the test's initial request and opens the only salary
                // row.
                site.Controller<EmployeeController>().ClockIn(TestSite.Form("passcode", "1234"));

                site.NewRequest();
                var controller = site.Controller<EmployeeController>();
                // A second ClockIn by a clocked-in technician answers with the earlier clock-in
                // time and must not open another salary row.
                var again = TestSite.Json(controller.ClockIn(TestSite.Form("passcode", "1234")));
                Assert.StartsWith("Welcome Ann!<br>You are Clock In at ", (string)again["message"]);
                Assert.Equal(1L, Column(site, "SELECT COUNT(*) FROM ellatra_salary"));

                // A technician who never clocked in gets a warning with its own message, not the
                // employee error given for a wrong passcode.
                var notIn = TestSite.Json(controller.ClockOut(TestSite.Form("passcode", "5678")));
                Assert.Equal(new[] { "warning", "Welcome Bo!<br>You haven't Clocked In yet" }, new[] { (string)notIn["error"], (string)notIn["message"] });
                var busy = TestSite.Json(controller.ClockOut(TestSite.Form("passcode", "9999")));
                Assert.Equal(new[] { "warning", "Technician is working, can't clock out." }, new[] { (string)busy["error"], (string)busy["message"] });
                // The refused clock out leaves the working technician's ClockIn flag set.
                Assert.Equal(1L, Column(site, "SELECT ClockIn FROM ellatra_employee WHERE Id = @p0", working.Id));
            }
        }

        [Fact]
        public void GetSalaryWorksOutThePayrollOfAPeriod()
        {
            using (var site = new TestSite())
            {
                var ann = Tech("Ann", "1234");
                // SalaryByType "bycheck" with SalaryCheck 70 sends 70% of the commission to the
                // check and the rest to the bonus. ByHour with SalaryHour 2 makes the guarantee
                // hourly, as the figures below work out.
                ann.SalaryPercent = 60; ann.SalaryByType = "bycheck"; ann.SalaryCheck = 70; ann.ProductBonusPercent = 10;
                ann.TipPercent = 10; ann.TipPercentCash = true; ann.TipPercentCheck = true;
                ann.ByHour = true; ann.SalaryHour = 2;
                site.Add(ann);
                // day1 is the first day of the period. The form strings below put the day first,
                // so the period covers day1 and the day after it.
                var day1 = new DateTime(2024, 3, 4);
                // An order with Status 4 is counted. It holds a service with a promotion, a
                // product with tax and a tip line, and is paid by cash and by credit with a
                // service fee.
                var order = new Order
                {
                    Status = 4, CreatedDate = day1.AddHours(10),
                    OrderDetails = new List<OrderDetail>
                    {
                        new OrderDetail { EmployeeID = ann.Id, Type = "S", Path = "technician", Price = 40, Promotion = 10, PC = 5, Qualtity = 1 },
                        new OrderDetail { EmployeeID = ann.Id, Type = "P", Price = 20, Tax = 2, PC = 8, Qualtity = 1 },
                        new OrderDetail { EmployeeID = ann.Id, Type = "T", Price = 10, Qualtity = 1 },
                    },
                    OrderPayments = new List<OrderPayment>
                    {
                        new OrderPayment { Type = "cash", Value = 30 },
                        new OrderPayment { Type = "credit", Value = 42, FeeService = 2 },
                    },
                };
                // This Status 1 order must be left out of the payroll. With it, TotalService would
                // be 170 instead of 70.
                var open = new Order { Status = 1, CreatedDate = day1.AddHours(11), OrderDetails = new List<OrderDetail> { new OrderDetail { EmployeeID = ann.Id, Type = "S", Price = 100, Qualtity = 1 } } };
                var refund = new Refund { CreatedDate = day1.AddDays(1).AddHours(11), RefundDetails = new List<RefundDetail> { new RefundDetail { EmployeeID = ann.Id, Type = "S", Status = "refund", Price = 15, Qualtity = 1 } } };
                // Of the two payroll reports, only the one whose dates match the period feeds
                // PayrollDate. It shows 25, not the 99 of the report that starts three days
                // earlier.
                site.Add(order, open, refund,
                    new Salary { EmployeeID = ann.Id, WorkDay = day1, CheckIn = day1.AddHours(9).AddMinutes(8), CheckOut = day1.AddHours(17).AddMinutes(52) },
                    new ReportPayrollSalary { EmployeeID = ann.Id, StartDate = day1, EndDate = day1.AddDays(1), TotalPay = 25 },
                    new ReportPayrollSalary { EmployeeID = ann.Id, StartDate = day1.AddDays(-3), EndDate = day1.AddDays(1), TotalPay = 99 });
                // The refund payment needs refund.Id, which exists only once the earlier Add has
                // saved the refund, so it is added in a second call.
                site.Add(new RefundPayment { RID = refund.Id, Type = "cash", Value = 15 });

                var result = (ViewResult)site.Controller<EmployeeController>().GetSalary(TestSite.Form("employeeID", ann.Id.ToString(), "from", "4/3/2024", "to", "5/3/2024"));
                var model = (PayrollDisplayView)result.Model;
                // One employee was asked for, so there is exactly one payroll view.
                var p = model.PayrollViews.Single();

                // Clock 9:08-17:52 rounds to 9:15-17:45 = 8h30m; guarantee 8 x 2 + (2/4) x 2 = 17.
                // Discount -10 (promotion borne by the technician); Service (40+10) + 20 = 70; cost 5 + 8 = 13;
                // refund 15; after cost 70 - 13 - 15 = 42; commission (42 - 10) x 60% = 19.20 > 17.
                // Check 19.20 x 70% = 13.44, bonus 5.76; tips 10 - 10% = 9 -> 4.50 + 4.50:
                // check 17.94, bonus 10.26, total 28.20. Products (20 - 8) x 10% = 1.20, not in the total.
                Assert.Equal(new[] { "8h30m", "", C(25) }, new[] { p.TotalHour, p.TotalDay, p.PayrollDate });
                // The fourteen figures sit in one array in the order of the property list below,
                // so a failure points at the position that changed.
                Assert.Equal(new[] { 17m, 70m, 13m, 15m, 42m, 10m, 19.20m, 9m, 4.50m, 4.50m, 1.20m, 17.94m, 10.26m, 28.20m },
                    new[] { p.MinSalaryDayHour, p.TotalService, p.TotalCost, p.Refund, p.TotalAfterCost, p.TotalDiscount, p.Salary,
                        p.TipsEarned, p.TipsCheck, p.TipsBonus, p.ProductBonus, p.CheckAmount, p.BonusAmount, p.Total });
                // 4 March: service 50 (promotion included), tip 10; 5 March: the refund, -15. Receipt days: 60 + -15.
                Assert.Equal(new[] { C(10), C(50), C(60), C(0), C(-15), C(-15) },
                    p.Details.SelectMany(d => new[] { d.Tip, d.TotalNoTip, d.Total }));
                // The printed receipt must close with the sum of the two day totals: 60 + -15 =
                // 45.
                Assert.EndsWith("<td>Total</td><td style='text-align: right;'>" + C(45) + "</td></tr>", p.PrinterReceipt);
                // Paid 30 cash + (42 - 2) credit = 70 against lines 50 + 10 + 20 + 2 tax - 10 promotion = 72: less discount -2.
                // Cash 30 + 2 - 15 refunded = 17; less bonus 10.26 = 6.74; total 70 - 15 + 2 = 57, less paid 28.20 = 28.80.
                Assert.Equal(new[] { "$17.00", "$6.74", "$28.80" }, new[] { model.TotalCash, model.RemainingCash, model.RemainingTotal });
            }
        }

        [Fact]
        public void GetSalaryWeighsASharedOrdersPaymentsAgainstAllItsLines()
        {
            using (var site = new TestSite())
            {
                var ann = Tech("Ann", "1234");
                var bo = Tech("Bo", "5678");
                site.Add(ann, bo);
                var day1 = new DateTime(2024, 3, 4);
                // One order shared by two technicians: 40 and 60 of service, paid with 50 in cash
                // and 50 by credit.
                site.Add(new Order
                {
                    Status = 4, CreatedDate = day1.AddHours(10),
                    OrderDetails = new List<OrderDetail>
                    {
                        new OrderDetail { EmployeeID = ann.Id, Type = "S", Price = 40, Qualtity = 1 },
                        new OrderDetail { EmployeeID = bo.Id, Type = "S", Price = 60, Qualtity = 1 },
                    },
                    OrderPayments = new List<OrderPayment> { new OrderPayment { Type = "cash", Value = 50 }, new OrderPayment { Type = "credit", Value = 50 } },
                });

                // from and to are the same day, so the period is the order's day alone.
                var form = TestSite.Form("employeeID", ann.Id.ToString(), "from", "4/3/2024", "to", "4/3/2024");
                var model = (PayrollDisplayView)((ViewResult)site.Controller<EmployeeController>().GetSalary(form)).Model;

                // Ann's own service is 40; the order's 100 paid in full leaves no discount: cash 50, total 100.
                Assert.Equal(40m, model.PayrollViews.Single().TotalService);
                // The cash and total come from the whole order, not from this technician's 40.
                // RemainingCash equals TotalCash, so nothing was taken off for a bonus.
                Assert.Equal(new[] { "$50.00", "$50.00", "$100.00" }, new[] { model.TotalCash, model.RemainingCash, model.RemainingTotal });
            }
        }

        [Fact]
        public void GetSalaryPaysTheDailyGuaranteeForEachClockRowOfEnoughHours()
        {
            using (var site = new TestSite())
            {
                // hour_per_a_day sets how many clocked hours a salary row needs to count as a day
                // for the daily guarantee.
                site.Config("hour_per_a_day", "8");
                var bo = Tech("Bo", "5678");
                // A daily guarantee of 100, a 50% commission and the "default" split.
                bo.SalaryDay = 100; bo.SalaryPercent = 50; bo.SalaryByType = "default";
                site.Add(bo);
                var day1 = new DateTime(2024, 3, 4);
                var day2 = day1.AddDays(1);
                // 9:00-17:00 is 8 hours; 9:08-17:07 rounds to 9:15-17:00, 7 whole hours; an open row runs until now.
                site.Add(new Salary { EmployeeID = bo.Id, WorkDay = day1, CheckIn = day1.AddHours(9), CheckOut = day1.AddHours(17) },
                    new Salary { EmployeeID = bo.Id, WorkDay = day2, CheckIn = day2.AddHours(9).AddMinutes(8), CheckOut = day2.AddHours(17).AddMinutes(7) },
                    new Salary { EmployeeID = bo.Id, WorkDay = day2, CheckIn = day2.AddHours(18) });

                var form = TestSite.Form("employeeID", bo.Id.ToString(), "from", "4/3/2024", "to", "5/3/2024");
                // Two rows reach 8 hours: the first day's exact 8, and the open row measured up to
                // now. The 7-hour row falls short.
                var p = ((PayrollDisplayView)((ViewResult)site.Controller<EmployeeController>().GetSalary(form)).Model).PayrollViews.Single();

                // 2 days x 100 = 200 beats a commission of 0; "default" splits it 100 / 100.
                Assert.Equal("2", p.TotalDay);
                // Total equals Salary here because there are no tips and no product bonus to add.
                Assert.Equal(new[] { 200m, 200m, 100m, 100m, 200m }, new[] { p.MinSalaryDayHour, p.Salary, p.CheckAmount, p.BonusAmount, p.Total });
            }
        }
    }
}
