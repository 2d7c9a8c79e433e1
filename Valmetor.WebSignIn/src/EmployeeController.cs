/*
 * Serves a sign-in kiosk: it checks a passcode, clocks employees in and out, and computes one
 * employee's payroll for a date range. ClockIn and ClockOut both find an employee by the encoded
 * passcode and then move the same flags (ClockIn, TurnIn, TurnWork and their times) between the
 * clocked-in and clocked-out states. ClockIn opens a Salary row and a daily EmployeeTurn row;
 * ClockOut closes the newest open Salary row and renumbers the turn queue. GetSalary reads those
 * Salary rows together with orders, refunds and payments, builds one PayrollView with a per-day
 * breakdown, and calls PrintReceipt to turn that view into HTML table rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Valmetor.Core;
using Valmetor.Core.Domain.Employees;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Domain.Reports;
using Valmetor.Services.Configs;
using Valmetor.Services.Employees;
using Valmetor.Services.Orders;
using Valmetor.Services.Reports;
using Valmetor.WebSignIn.Extensions;
using Valmetor.WebSignIn.Models.EntityView;

namespace Valmetor.WebSignIn.Controllers
{
    public class EmployeeController : BaseController
    {
        /// <summary>
        /// Services are injected once and shared by every action; each action reads or writes
        /// through them and calls Save itself.
        /// </summary>
        private readonly IEmployeeService _employeeService;
        private readonly IEmployeeTurnService _employeeTurnService;
        private readonly ISalaryService _salaryService;
        private readonly IConfigService _configService;
        private readonly IReportPayrollSalaryService _reportPayrollSalaryService;
        private readonly IOrderService _orderService;
        private readonly IOrderDetailService _orderDetailService;
        private readonly IOrderPaymentService _orderPaymentService;
        private readonly IRefundService _refundService;
        private readonly IRefundDetailService _refundDetailService;
        private readonly IRefundPaymentService _refundPaymentService;
        /// <summary>
        /// Site and Lang are used only by GetSalary, to read the hour_per_a_day setting; Index
        /// passes the literal values to the config service itself.
        /// </summary>
        public string Site = "main";
        public string Lang = "vn";

        /// <summary>
        /// Every dependency is stored as given; the constructor does no lookups.
        /// </summary>
        public EmployeeController(
            IEmployeeService employeeService,
            IEmployeeTurnService employeeTurnService,
            ISalaryService salaryService,
            IConfigService configService,
            IReportPayrollSalaryService reportPayrollSalaryService, IOrderService orderService, IOrderDetailService orderDetailService, IOrderPaymentService orderPaymentService, IRefundService refundService, IRefundDetailService refundDetailService, IRefundPaymentService refundPaymentService)
        {
            _employeeService = employeeService;
            _employeeTurnService = employeeTurnService;
            _salaryService = salaryService;
            _configService = configService;
            _reportPayrollSalaryService = reportPayrollSalaryService;
            _orderService = orderService;
            _orderDetailService = orderDetailService;
            _orderPaymentService = orderPaymentService;
            _refundService = refundService;
            _refundDetailService = refundDetailService;
            _refundPaymentService = refundPaymentService;
        }

        public ActionResult Index()
        {
            // Builds the home page text from config entries; only NoCheckPoint and NoCheckIn are
            // passed through GetString, and the other five are assigned as GetContent returns
            // them.
            var model = new HomeView
            {
                BannerAds = _configService.GetContent("store_ads_content", "main", "vn"),
                StoreName = _configService.GetContent("store_name", "main", "vn"),
                Footer = _configService.GetContent("copyright", "main", "vn"),
                NoService = _configService.GetContent("quicksignin_no_service", "main", "vn"),
                NoTechnician = _configService.GetContent("quicksignin_no_technician", "main", "vn"),
                NoCheckPoint = _configService.GetContent("quicksignin_no_checkpoint", "main", "vn").GetString(),
                NoCheckIn = _configService.GetContent("quicksignin_no_checkin", "main", "vn").GetString(),
            };

            return View(model);
        }


        [HttpPost]
        public ActionResult CheckPassCode(FormCollection form)
        {
            // The typed passcode goes through EncryptBase64 before the comparison, so it matches
            // only Password values stored in that same encoded form.
            var passcode = form["passcode"].GetString().EncryptBase64();
            // Unlike ClockIn and ClockOut, this lookup does not exclude system, locked or deleted
            // employees. Take(1) before SingleOrDefault makes the result the first match or null,
            // so duplicate passcodes never throw.
            var qEmployee = _employeeService.GetList(i => i.Password.Equals(passcode))
                .Take(1)
                .SingleOrDefault();
            if (qEmployee == null)
            {
                return Json(new { status = false, error = "employee" });
            }

            // The success reply still carries error = "employee"; callers must check status, not
            // error, to tell success from failure.
            return Json(new { status = true, id = qEmployee.Id, name = qEmployee.FullName, error = "employee" });
        }

        [HttpPost]
        public ActionResult ClockIn(FormCollection form)
        {
            var passcode = form["passcode"].GetString().EncryptBase64();
            // Only non-system, unlocked, non-deleted employees can clock in; Take(1) keeps a
            // duplicate passcode from throwing in SingleOrDefault.
            var employee = _employeeService
                .GetList(i => !i.Type.Equals("system") && !i.Locked && !i.Deleted && i.Password.Equals(passcode))
                .Take(1)
                .SingleOrDefault();
            if (employee == null)
            {
                return Json(new { status = false, error = "employee" });
            }

            // The employee is treated as not yet clocked in when either TurnIn is empty or the
            // ClockIn flag is false; only then are any records written.
            if (!employee.TurnIn.HasValue || !employee.ClockIn)
            {
                var today = DateTime.Today;

                // Puts the employee into the clocked-in, available, not-working state; TurnOutTime
                // is cleared so a previous clock-out does not carry over.
                employee.ClockIn = true;
                employee.ClockInFirst = DateTime.Now;
                employee.TurnIn = DateTime.Now;
                employee.TurnAvailable = DateTime.Now;
                employee.TurnWork = false;
                employee.TurnWorkTime = DateTime.Now;
                employee.TurnOut = false;
                employee.TurnOutTime = null;
                // Loads today's turn rows for all employees at once, so the same list can be used
                // both to find this employee's row and to work out the starting TotalTurn of a new
                // one.
                var todayTurns = _employeeTurnService.GetList(i => i.EmployeeID.HasValue && i.Date.Equals(today)).ToList();
                var qEmployeeTurn = todayTurns.Where(i => employee.Id.Equals(i.EmployeeID.Value)).Take(1).SingleOrDefault();
                if (qEmployeeTurn == null)
                {
                    // Other employees' rows whose Employee is loaded and not currently working;
                    // the new row starts level with the highest TotalTurn among them.
                    var listEmployeeTurn = todayTurns.Where(i => !employee.Id.Equals(i.EmployeeID.Value) && i.Employee != null && !i.Employee.TurnWork)
                        .ToList();
                    var qEmployeeTurnNew = new EmployeeTurn()
                    {
                        Date = today,
                        EmployeeID = employee.Id,
                        TotalService = 0,
                        TotalTicket = 0,
                    };
                    // For example, if idle colleagues have TotalTurn 3 and 5, the new row starts
                    // at 5; with no such colleagues it starts at 0.
                    if (listEmployeeTurn.Any())
                    {
                        qEmployeeTurnNew.TotalTurn = listEmployeeTurn.Max(i => i.TotalTurn);
                    }
                    else
                    {
                        qEmployeeTurnNew.TotalTurn = 0;
                    }

                    _employeeTurnService.Insert(qEmployeeTurnNew);
                }

                // Each clock-in opens a new Salary row with only CheckIn set; ClockOut later fills
                // in CheckOut on the newest open row, and GetSalary turns these rows into paid
                // time.
                var salary = new Salary()
                {
                    WorkDay = today,
                    CheckIn = DateTime.Now,
                    CreatedDate = DateTime.Now,
                    EmployeeID = employee.Id,
                };
                _salaryService.Insert(salary);
                // The single Save here comes after the turn and salary rows are staged and the
                // employee's flags are changed.
                _employeeService.Save();

                return Json(new
                {
                    status = true,
                    id = employee.Id,
                    name = employee.FullName,
                    error = "success",
                    message = string.Format("Welcome {0}!<br>You are Clock In Successful", employee.FullName)
                });
            }

            // An employee who is already clocked in gets a success reply with the stored first
            // clock-in time, and nothing is changed.
            return Json(new
            {
                status = true,
                id = employee.Id,
                name = employee.FullName,
                error = "success",
                message = string.Format("Welcome {0}!<br>You are Clock In at {1}", employee.FullName, string.Format("{0:hh:mm ttt}", employee.ClockInFirst))
            });
        }
        
        [HttpPost]
        public ActionResult ClockOut(FormCollection form)
        {
            var passcode = form["passcode"].GetString().EncryptBase64();
            // Uses the same passcode filter as ClockIn.
            var employee = _employeeService
                .GetList(i => !i.Type.Equals("system") && !i.Locked && !i.Deleted && i.Password.Equals(passcode))
                .Take(1)
                .SingleOrDefault();
            if (employee == null)
            {
                return Json(new { status = false, error = "employee" });
            }

            // Clock-out applies when either TurnIn is set or ClockIn is true, so an employee in a
            // half-set state passes both this test and ClockIn's test.
            if (employee.TurnIn.HasValue || employee.ClockIn) //đã clock in
            {
                var today = DateTime.Today;
                // An employee still marked as working is refused; the reply has status true with
                // error "warning", and nothing is written.
                if (employee.TurnWork)
                {
                    return Json(new { status = true, error = "warning", message = "Technician is working, can't clock out." });
                }
                // Resets every turn field to the clocked-out state; TurnCurrent becomes 0, which
                // removes the employee from the renumbering below.
                employee.ClockInFirst = null;
                employee.ClockIn = false;
                employee.TurnCurrent = 0;
                employee.TurnIn = null;
                employee.TurnAvailable = null;
                employee.TurnOut = true;
                employee.TurnOutTime = null;
                employee.TurnWork = false;
                employee.TurnWorkTime = null;
                // Closes only the open Salary row for today with the latest CheckIn; rows from
                // earlier days or already closed rows are left alone, and if none is found no
                // Salary change is made.
                var qSalary = _salaryService.GetList(i => i.EmployeeID == employee.Id && i.WorkDay.Value.Equals(today) && i.CheckIn.HasValue && !i.CheckOut.HasValue).OrderByDescending(i => i.CheckIn).Take(1).SingleOrDefault();
                if (qSalary != null)
                {
                    qSalary.CheckOut = DateTime.Now;
                    _salaryService.Update(qSalary);
                    _salaryService.Save();
                }

                // The employee is saved before the queue is read again, so the query below no
                // longer sees this employee's old TurnCurrent.
                _employeeService.Update(employee);
                _employeeService.Save();
                
                var index = 0;
                // Renumbers the remaining queue to 1..n in its current order to close the gap; for
                // example, positions 1, 3, 4 become 1, 2, 3.
                var qEmployee = _employeeService.GetList(i => !i.Deleted && i.TurnCurrent.HasValue && i.TurnCurrent.Value > 0)
                    .OrderBy(i => i.TurnCurrent.Value);
                if (qEmployee.Any())
                {
                    foreach (var i in qEmployee)
                    {
                        i.TurnCurrent = ++index;
                        _employeeService.Update(i);
                    }

                    _employeeService.Save();
                }

                return Json(new { status = true, id = employee.Id, name = employee.FullName, error = "success", message = "You are Clock Out Successful" });
            }

            // Not clocked in: the reply is a warning and no data is changed.
            return Json(new
            {
                status = true,
                id = employee.Id,
                name = employee.FullName,
                error = "warning",
                message = string.Format("Welcome {0}!<br>You haven't Clocked In yet", employee.FullName)
            });
        }

        [HttpPost]
        public ActionResult GetSalary(FormCollection form)
        {
            // A missing or unparsable employeeID becomes 0; from defaults to today and to defaults
            // to from, and the end is stretched to the end of that day so the whole last day is
            // included.
            var employeeID = form["employeeID"].ToInt(0);
            var dateStart = form["from"].GetString().ToDate().GetValueOrDefault(DateTime.Today);
            var dateEnd = form["to"].GetString().ToDate().GetValueOrDefault(dateStart).ToEndOfTheDay();

            // Only payroll report records lying wholly inside the range are loaded; their TotalPay
            // later becomes PayrollDate.
            var qReportPaySalary =
                _reportPayrollSalaryService.GetList(
                    i => dateStart <= i.StartDate && i.EndDate <= dateEnd).ToList();
            // Salary rows for all employees in the range are loaded, newest check-in first; they
            // are filtered per employee inside the loop.
            var qSalary =
                _salaryService.GetList(
                    i => i.EmployeeID.HasValue && i.CheckIn.HasValue && i.WorkDay.Value >= dateStart && i.WorkDay.Value <= dateEnd,
                    o => o.OrderByDescending(i => i.CheckIn))
                    .ToList();
            var qOrder = new List<Order>();
            var qOrderDetail = new List<OrderDetail>();
            var qOrderPayment = new List<OrderPayment>();
            var qRefund = new List<Refund>();
            var qRefundDetail = new List<RefundDetail>();
            var qRefundPayment = new List<RefundPayment>();
            // Orders with status 4 that have a line for this employee and were created in the
            // range; the next queries take this employee's lines and every payment of those
            // orders.
            qOrder = _orderService.GetList(
                i => i.Status == 4 && i.OrderDetails.Any(d => d.EmployeeID.Value.Equals(employeeID)) && i.CreatedDate.HasValue && dateStart <= i.CreatedDate.Value && i.CreatedDate.Value <= dateEnd)
                .ToList();
            var arrOrderId = qOrder.Select(i => i.Id).ToList();
            qOrderDetail = _orderDetailService.GetList(
                i => i.EmployeeID.Value.Equals(employeeID) && arrOrderId.Contains(i.OID.Value))
                .ToList();

            qOrderPayment = _orderPaymentService.GetList(
                i => i.OID.HasValue && arrOrderId.Contains(i.OID.Value))
                .ToList();

            // Refunds in the range that have a detail for this employee, then this employee's
            // refund details and every payment of those refunds.
            qRefund = _refundService.GetList(
                i => i.RefundDetails.Any(d => d.EmployeeID.Value.Equals(employeeID)) && i.CreatedDate.HasValue && dateStart <= i.CreatedDate.Value && i.CreatedDate.Value <= dateEnd)
                .ToList();
            var arrRefundId = qRefund.Select(i => i.Id).ToList();
            qRefundDetail = _refundDetailService.GetList(
                i => i.EmployeeID.Value.Equals(employeeID) && arrRefundId.Contains(i.RID.Value))
                .ToList();

            qRefundPayment = _refundPaymentService.GetList(
                i => i.RID.HasValue && arrRefundId.Contains(i.RID.Value))
                .ToList();

            var byHourIDs = qSalary.Select(i => i.EmployeeID.Value).ToList();
            var employeeIDs =
                qOrderDetail.Select(i => i.EmployeeID.Value).Union(qRefundDetail.Select(i => i.EmployeeID.Value))
                    .ToList();
            // The broad filter is then cut down to the requested id, so data holds at most the
            // employee(s) with that id, and nothing if the employee is locked or deleted.
            var qEmployee = _employeeService.GetList(i =>
                ((byHourIDs.Contains(i.Id) && i.SalaryDay > 0) || i.SalaryHour > 0 || employeeIDs.Contains(i.Id) || employeeID == i.Id) &&
                !i.Locked && !i.Deleted).ToList();
            qEmployee = qEmployee.Where(i => i.Id.Equals(employeeID)).ToList();
            // Minimum rounded hours a Salary row needs to count as a paid day; a missing setting
            // becomes 0, in which case every row counts.
            var hourPerADay = _configService.GetContent("hour_per_a_day", Site, Lang).ToInt(0);

            var data = new List<PayrollView>();
            foreach (var employee in qEmployee)
            {
                // Pay mode: a positive SalaryDay means a daily minimum, but ByHour overrides it
                // with hourly pay; with neither, no minimum applies and only commission is paid.
                var hourBySalary = employee.SalaryDay > 0;
                var hour = false;
                if (employee.ByHour)
                {
                    hourBySalary = false;
                    hour = true;
                }
                long totalDays = 0;
                long totalMinutes = 0;
                if (hour || hourBySalary)
                {
                    // Each Salary row is paid as its own span; an open row runs up to the current
                    // time.
                    var qSalaryOfEmployee = qSalary.Where(i => i.EmployeeID.Value.Equals(employee.Id)).ToList();
                    foreach (var salaryItem in qSalaryOfEmployee)
                    {
                        var checkinTime = salaryItem.CheckIn.Value;
                        var checkoutTime = salaryItem.CheckOut.HasValue ? salaryItem.CheckOut.Value : DateTime.Now;

                        // Rounds to the nearest quarter hour, with minutes 0-7 of a quarter
                        // rounding down and 8-14 rounding up: 9:07 becomes 9:00, 9:08 becomes 9:15
                        // and 9:53 becomes 10:00.
                        var minuteIn = checkinTime.Minute;
                        checkinTime = checkinTime.ToStartOfHour()
                            .AddMinutes(((minuteIn / 15) + (minuteIn % 15 > 7 ? 1 : 0)) * 15);
                        var minuteOut = checkoutTime.Minute;
                        checkoutTime = checkoutTime.ToStartOfHour()
                            .AddMinutes(((minuteOut / 15) + (minuteOut % 15 > 7 ? 1 : 0)) * 15);
                        if (hourBySalary)
                        {
                            // In daily mode each row reaching hourPerADay adds one day, so two
                            // qualifying rows on the same date count as two days.
                            var amount = checkinTime.DateDiff(checkoutTime, DateInterval.Hour);
                            if (amount >= hourPerADay)
                            {
                                totalDays++;
                            }
                        }
                        else if (hour)
                        {
                            totalMinutes += checkinTime.DateDiff(checkoutTime, DateInterval.Minute);
                        }
                    }
                }

                decimal minSalary = 0;
                if (hourBySalary)
                {
                    minSalary = totalDays * employee.SalaryDay;
                }
                else if (hour)
                {
                    // Hourly pay counts whole hours plus finished quarters, and leftover minutes
                    // are dropped: 470 minutes is 7 hours plus 3 quarters, paying 7 times the rate
                    // plus 3 quarter rates.
                    var wholeHours = totalMinutes / 60;
                    var quarterHours = (totalMinutes % 60) / 15;
                    minSalary = (wholeHours * employee.SalaryHour) + ((employee.SalaryHour / 4) * quarterHours);
                }

                var qOrderDetailOfEmployee = qOrderDetail.Where(i => i.EmployeeID.Value.Equals(employee.Id)).ToList();
                // arrayID holds this employee's order ids; arrayRefundID takes every loaded refund
                // detail, all of which already belong to this employee.
                var arrayID = qOrderDetailOfEmployee.Select(d => d.OID.Value).ToList();
                var arrayRefundID = qRefundDetail.Select(d => d.RID.Value).ToList();
                var qOrderPaymentOfEmployee = qOrderPayment.Where(i => arrayID.Contains(i.OID.Value)).ToList();
                var qRefundPaymentOfEmployee = qRefundPayment.Where(i => arrayRefundID.Contains(i.RID.Value)).ToList();
                var qOrderOfEmployee = qOrder.Where(i => arrayID.Contains(i.Id)).ToList();
                // Refund details are split by Status: "refund" lines are subtracted from earnings,
                // while "transferfrom" and "transferto" lines move credit between technicians.
                var qRefundDetailSubtract = qRefundDetail.Where(i => i.EmployeeID.Value.Equals(employee.Id) && i.Status.Equals("refund")).ToList();
                var qRefundDetailTransferFrom = qRefundDetail.Where(i => i.EmployeeID.Value.Equals(employee.Id) && i.Status.Equals("transferfrom")).ToList();
                var qRefundDetailTransferTo = qRefundDetail.Where(i => i.EmployeeID.Value.Equals(employee.Id) && i.Status.Equals("transferto")).ToList();

                decimal refundPayment = 0;
                decimal refundPaymentCheck = 0;
                decimal refundPaymentCredit = 0;
                decimal refundPaymentCash = 0;
                decimal refundPaymentGiftCard = 0;
                
                // For orders with exactly one line, each payment type is summed into its own total
                // (check, gift card, credit, cash); orders with more lines are not counted.
                foreach (var order in qOrderOfEmployee)
                {
                    var countOrderDetail = order.OrderDetails.Count;
                    {
                        if (countOrderDetail.Equals(1))
                        {
                            refundPayment += order.OrderPayments.Where(i => i.Type.Equals("check"))
                                .Sum(i => i.Value);
                            refundPaymentGiftCard += order.OrderPayments.Where(i => i.Type.Equals("giftcard"))
                                .Sum(i => i.Value);
                            refundPaymentCredit += order.OrderPayments.Where(i => i.Type.Equals("credit"))
                                .Sum(i => i.Value);
                            refundPaymentCash += order.OrderPayments.Where(i => i.Type.Equals("cash"))
                                .Sum(i => i.Value);
                        }
                    }
                }
                var tipPercent = employee.TipPercent;
                var salaryPercent = employee.SalaryPercent;
                var salaryCheck = employee.SalaryCheck;
                var salaryBonus = employee.SalaryBonus;
                var salaryCash = employee.SalaryCash;
                // Lines are grouped by Type code in either case: S service, T tip, Gift, P
                // product, D discount, C cost.
                var serviceData = qOrderDetailOfEmployee.Where(i => i.Type == "S" || i.Type == "s").ToList();
                var tipData = qOrderDetailOfEmployee.Where(i => i.Type == "T" || i.Type == "t").ToList();
                var giftData = qOrderDetailOfEmployee.Where(i => i.Type == "Gift" || i.Type == "gift").ToList();
                var productData = qOrderDetailOfEmployee.Where(i => i.Type == "P" || i.Type == "p").ToList();
                var discountData = qOrderDetailOfEmployee.Where(i => i.Type == "D" || i.Type == "d").ToList();
                var costData = qOrderDetailOfEmployee.Where(i => i.Type == "C" || i.Type == "c").ToList();
                var rData = qOrderDetail.Where(i => i.Type.Equals("R") || i.Type.Equals("r")).ToList();
                var rdData = qOrderDetail.Where(i => i.Type.Equals("RD") || i.Type.Equals("rd")).ToList();
                // The share rules below call Path.Equals, so every Path in these groups is first
                // passed through GetString.
                serviceData.ForEach(i =>
                {
                    i.Path = i.Path.GetString();
                });
                productData.ForEach(i =>
                {
                    i.Path = i.Path.GetString();
                });
                discountData.ForEach(i =>
                {
                    i.Path = i.Path.GetString();
                });
                costData.ForEach(i =>
                {
                    i.Path = i.Path.GetString();
                });
                // Promotions count fully on "technician" lines, half on "owner_technician" lines
                // and not at all otherwise, with the sign flipped: a promotion of 10 on 2 units of
                // an owner_technician line gives -10.
                var discount =
                    -1 * serviceData.Sum(
                        i => i.Promotion * i.Qualtity * (i.Path.Equals("technician") ? 1 : (i.Path.Equals("owner_technician") ? 0.5m : 0)));
                var discountProduct =
                    -1 * productData.Sum(
                        i => i.Promotion * i.Qualtity * (i.Path.Equals("technician") ? 1 : (i.Path.Equals("owner_technician") ? 0.5m : 0)));
                // Discount and cost lines count fully for "technician" and at the salary percent
                // for "owner_technician"; for example, a price of 20 at 40% counts as 8.
                var discountPKD = discountData.Sum(i => i.Price * (i.Path.Equals("technician") ? 1 : (i.Path.Equals("owner_technician") ? salaryPercent / 100 : 0)));
                var totalDiscount = discountPKD + discount + discountProduct;
                var costPKD = costData.Sum(i => i.Price * (i.Path.Equals("technician") ? 1 : (i.Path.Equals("owner_technician") ? salaryPercent / 100 : 0)));

                var transferCredit = 0;
                var giftCard = 0;
                // Service and product totals use price plus promotion per unit; cost lines are
                // added to the service total, and the two zero terms add nothing.
                var totalServicePending = serviceData.Sum(i => i.Qualtity * (i.Price + i.Promotion)) + costPKD + transferCredit + giftCard;
                var totalProductPending = productData.Sum(i => i.Qualtity * (i.Price + i.Promotion));
                var totalTipPending = tipData.Sum(i => i.Qualtity * i.Price);
                // totalProductPC sums PC over service lines and totalDiscountProductPC sums it
                // over product lines; both are subtracted as cost below.
                var totalProductPC = serviceData.Sum(i => i.Qualtity * i.PC);
                var totalDiscountProductPC = productData.Sum(i => i.Qualtity * i.PC);

                var qServiceRefund =
                    qRefundDetailSubtract.Where(i => i.Type == "S" || i.Type == "s").ToList();
                var qProductRefund =
                   qRefundDetailSubtract.Where(i => i.Type == "P" || i.Type == "p").ToList();
                var qTipRefund =
                  qRefundDetailSubtract.Where(i => i.Type == "T" || i.Type == "t").ToList();
                var qGiftCardRefund =
                  qRefundDetailSubtract.Where(i => i.Type == "Gift" || i.Type == "gift").ToList();

                // Refunded services and tips count at price times quantity, and refunded products
                // also include their tax.
                var refundService = qServiceRefund.Sum(i => i.Qualtity * i.Price);
                var refundTip = qTipRefund.Sum(i => i.Qualtity * i.Price);
                var refundProduct = qProductRefund.Sum(i => i.Qualtity * (i.Price + i.Tax));
                var totalRefund = refundService + refundTip + refundProduct;

                // Product bonus is the given percent of product sales after product PC; it is
                // reported as ProductBonus, and the check and bonus amounts below do not include
                // it.
                var totalTransferCredit = (totalProductPending - totalDiscountProductPC) * (employee.ProductBonusPercent / 100);
                var refundTransferFrom = qRefundDetailTransferFrom.Sum(i => i.Price * i.Qualtity);
                var refundTransferTo = qRefundDetailTransferTo.Sum(i => i.Price * i.Qualtity);
                // Credit moved to this technician counts as a plus and credit moved away as a
                // minus.
                var transferCreditTotal = refundTransferTo - refundTransferFrom;

                var grandTotalService = totalServicePending + totalProductPending;
                // Net service base: gross services and products, minus both PC totals and refunds,
                // plus net transfer credit.
                var totalService = grandTotalService - totalProductPC - totalDiscountProductPC - totalRefund + transferCreditTotal;

                decimal totalTipCheck = 0;
                decimal totalTipCash = 0;
                // Tips lose the TipPercent fee first: 200 in tips at 10% leaves 180.
                var tipEarn = totalTipPending - (totalTipPending * (tipPercent / 100));
                if (employee.TipPercentCash && employee.TipPercentCheck)
                {
                    // When tips are paid both ways, cash gets half rounded to cents and check gets
                    // the rest; Math.Round rounds midpoints to even by default, so 180.05 gives
                    // cash 90.02 and check 90.03.
                    totalTipCash = Math.Round(tipEarn / 2, 2);
                    totalTipCheck = tipEarn - totalTipCash;
                }
                else if (employee.TipPercentCash)
                {
                    totalTipCash = tipEarn;
                }
                else if (employee.TipPercentCheck)
                {
                    // With neither tip flag set, both tip parts stay 0, so tips reach neither
                    // checkAmount nor bonusAmount.
                    totalTipCheck = tipEarn;
                }
                // Commission is the salary percent of the service base after discounts, which are
                // negative; for example, 1000 base with -100 discount at 40% gives 360.
                var salary = (totalService + totalDiscount) * (salaryPercent / 100);
                var moneyEarned = salary;
                // For daily or hourly staff, the minimum wins when it is higher: a commission of
                // 80 against a minimum of 120 pays 120.
                if (hourBySalary || hour)
                {
                    if (salary < minSalary)
                    {
                        moneyEarned = minSalary;
                    }
                }
                salary = moneyEarned;
                var tipBonus = salary * (salaryCheck / 100) + totalTipCheck;
                decimal checkAmount = 0;
                decimal bonusAmount = 0;
                // Splits pay between check and bonus: bycheck uses SalaryCheck percent, default
                // halves it, bycash caps the check part at SalaryCash, and bybonus caps the bonus
                // part at SalaryBonus. Any other type leaves both at 0. For example, bycash with
                // 500 salary and 300 SalaryCash gives check 300 and bonus 200.
                if (employee.SalaryByType == "bycheck")
                {
                    checkAmount = salary * (salaryCheck / 100);
                    bonusAmount = salary - checkAmount;
                }
                else if (employee.SalaryByType == "default")
                {
                    checkAmount = salary * 0.5m;
                    bonusAmount = salary - checkAmount;
                }
                else if (employee.SalaryByType == "bycash")
                {
                    if (salary >= salaryCash)
                    {
                        checkAmount = salaryCash;
                        bonusAmount = salary - salaryCash;
                    }
                    else
                    {
                        checkAmount = salary;
                        bonusAmount = 0;
                    }
                }
                else if (employee.SalaryByType == "bybonus")
                {
                    if (salary >= salaryBonus)
                    {
                        checkAmount = salary - salaryBonus;
                        bonusAmount = salaryBonus;
                    }
                    else
                    {
                        checkAmount = 0;
                        bonusAmount = salary;
                    }
                }

                // Tips are added after the split: check tips go to the check part and cash tips to
                // the bonus part.
                checkAmount += totalTipCheck;
                bonusAmount += totalTipCash;
                var eqReportPaySalary = qReportPaySalary.Where(i => i.EmployeeID.HasValue && i.EmployeeID.Value.Equals(employee.Id)).ToList();
                // TotalDay is blank for zero days; TotalHour is built like "7h50m", "45m" or blank
                // for zero minutes.
                var payrollView = new PayrollView()
                {
                    From = dateStart,
                    End = dateEnd,
                    TotalDay = totalDays == 0 ? "" : string.Format("{0:#,##0}", totalDays),
                    TotalHour = string.Concat((totalMinutes >= 60 ? string.Format("{0}h", totalMinutes / 60) : ""), (totalMinutes % 60 > 0 ? string.Format("{0}m", totalMinutes % 60) : "")),
                    Employee = employee,
                    EmployeeID = employee.Id,
                    EmployeeName = employee.FullName,
                    TotalService = grandTotalService,
                    TransferCredit = transferCreditTotal,
                    TotalCost = totalProductPC + totalDiscountProductPC,
                    Refund = totalRefund,
                    TotalAfterCost = totalService,
                    SalaryPercent = salaryPercent,
                    Salary = moneyEarned,
                    TotalDiscount = totalDiscount * -1,
                    MinSalaryDayHour = minSalary,
                    TotalTips = totalTipPending,
                    TipPercent = tipPercent,
                    TipsEarned = tipEarn,
                    TipsBonus = totalTipCash,
                    TipsCheck = totalTipCheck,
                    ProductBonus = totalTransferCredit,
                    CheckPercent = salaryCheck,
                    CheckAmount = checkAmount,
                    BonusAmount = bonusAmount,
                    Total = checkAmount + bonusAmount,
                    PayrollDate = string.Format("{0:c}", eqReportPaySalary.Sum(p => p.TotalPay)),
                };

                // Walks each calendar day from start to end; the loop bound reaches one day past
                // the range, and the day > dateEnd test stops it, so each day in the range is
                // visited exactly once.
                var dayCount = dateStart.DateDiff(dateEnd, DateInterval.Day) + 1;
                for (var dayIndex = 0; dayIndex <= dayCount; dayIndex++)
                {
                    var date = dateStart.AddDays(dayIndex);
                    var day = date.Date;
                    if (day > dateEnd)
                    {
                        break;
                    }

                    // Day discounts and promotions use the salary percent for "owner_technician"
                    // lines, not the half share used in the range totals above.
                    var discountTotalDay = discountData.Where(i => i.Order.CreatedDate.Value.Date.Equals(day)).Sum(i => i.Price * (i.Path.Equals("technician") ? 1 : (i.Path.Equals("owner_technician") ? salaryPercent / 100 : 0)));
                    var servicePromotionDay = serviceData.Where(i => i.Order.CreatedDate.Value.Date.Equals(day)).Sum(i => i.Promotion * i.Qualtity * (i.Path.Equals("technician") ? 1 : (i.Path.Equals("owner_technician") ? salaryPercent / 100 : 0)));
                    // The day's promotion is subtracted here and added back in the totals below,
                    // so those totals come to services at price plus promotion, plus the day's
                    // discounts, minus refunds.
                    var serviceSalaryDay = serviceData.Where(i => i.Order.CreatedDate.Value.Date.Equals(day)).Sum(i => (i.Price + i.Promotion) * i.Qualtity) + discountTotalDay - servicePromotionDay;
                    var tipDay = tipData.Where(i => i.Order.CreatedDate.Value.Date.Equals(day)).Sum(i => i.Price * i.Qualtity);

                    // Refunds are placed on the day the refund was created, and product refunds
                    // add their tax separately.
                    var refundServiceDay = qServiceRefund.Where(i => i.Refund.CreatedDate.Value.Date.Equals(day)).Sum(i => i.Qualtity * i.Price);
                    var refundProductDay = qProductRefund.Where(i => i.Refund.CreatedDate.Value.Date.Equals(day)).Sum(i => i.Qualtity * i.Price);
                    var refundTipDay = qTipRefund.Where(i => i.Refund.CreatedDate.Value.Date.Equals(day)).Sum(i => i.Qualtity * i.Price);
                    var refundTaxDay = qProductRefund.Where(i => i.Refund.CreatedDate.Value.Date.Equals(day)).Sum(i => i.Qualtity * i.Tax);
                    var refundDay = refundServiceDay + refundProductDay + refundTipDay + refundTaxDay;
                    var totalServiceDay = serviceSalaryDay + servicePromotionDay - refundDay;
                    var totalServiceTipDay = serviceSalaryDay + servicePromotionDay + tipDay - refundDay;

                    // Money fields are stored as currency text; PrintReceipt parses Total back to
                    // a decimal.
                    var detail = new PayrollDetailView()
                    {
                        DayOfWeek = string.Format("{0:dddd}", day),
                        DayOfWeekShort = string.Format("{0:ddd}", day),
                        Date = day,
                        Tip = string.Format("{0:c}", tipDay),
                        TotalNoTip = string.Format("{0:c}", totalServiceDay),
                        Total = string.Format("{0:c}", totalServiceTipDay),
                    };
                    payrollView.Details.Add(detail);
                }
                // The receipt is built from the finished view, so it has to come after all the day
                // details are added.
                payrollView.PrinterReceipt = PrintReceipt(payrollView);
                data.Add(payrollView);
            }

            var model = new PayrollDisplayView()
            {
                PayrollViews = data,
            };

            // The payments are the whole orders': weigh them against the orders' whole line items,
            // other technicians' lines included.
            qOrderDetail = qOrder.SelectMany(i => i.OrderDetails).ToList();
            // Here type codes match case-sensitively except products, which accept P or p.
            var listService = qOrderDetail.Where(i => i.Type.Equals("S")).ToList();
            var listTip = qOrderDetail.Where(i => i.Type.Equals("T")).ToList();
            var listGift = qOrderDetail.Where(i => i.Type.Equals("Gift")).ToList();
            var listProduct = qOrderDetail.Where(i => i.Type.Equals("P") || i.Type.Equals("p")).ToList();
            var listDiscount = qOrderDetail.Where(i => i.Type.Equals("D")).ToList();
            var listPromoService = qOrderDetail.Where(i => i.Type.Equals("S") && i.Promotion > 0).ToList();
            var listPromoProduct = qOrderDetail.Where(i => (i.Type.Equals("P") || i.Type.Equals("p")) && i.Promotion > 0).ToList();
            var listCost = qOrderDetail.Where(i => i.Type.Equals("C")).ToList();
            var listR = qOrderDetail.Where(i => i.Type.Equals("R")).ToList();
            var listRD = qOrderDetail.Where(i => i.Type.Equals("RD")).ToList();
            var promotionService = listPromoService.Sum(i => i.Promotion * i.Qualtity);
            var promotionProduct = listPromoProduct.Sum(i => i.Promotion * i.Qualtity);
            // Service and product totals include promotions, and tax on products is added to the
            // order total.
            var totalServiceAll = listService.Sum(i => i.Price * i.Qualtity) + promotionService;
            var totalTip = listTip.Sum(i => i.Price * i.Qualtity);
            var totalGift = listGift.Sum(i => i.Price * i.Qualtity);
            var totalProduct = listProduct.Sum(i => i.Price * i.Qualtity) + promotionProduct;
            var totalDiscountAll = listDiscount.Sum(i => i.Price * i.Qualtity);
            var totalTax = listProduct.Sum(i => i.Tax * i.Qualtity);
            var totalOrder = totalServiceAll + totalTip + totalGift + totalProduct + totalTax;

            var qListOrderPaymentCash = qOrderPayment.Where(i => i.Type == "cash").ToList();
            var qListOrderPaymentCredit = qOrderPayment.Where(i => i.Type == "credit").ToList();
            var qListOrderPaymentGC = qOrderPayment.Where(i => i.Type == "giftcard").ToList();
            var qListOrderPaymentCheck = qOrderPayment.Where(i => i.Type == "check").ToList();

            var refundCash = qRefundPayment.Where(i => i.Type == "cash").Sum(i => i.Value);
            var refundCredit = qRefundPayment.Where(i => i.Type == "credit").Sum(i => i.Value);
            var refundGC = qRefundPayment.Where(i => i.Type == "giftcard").Sum(i => i.Value);
            var refundCheck = qRefundPayment.Where(i => i.Type == "check").Sum(i => i.Value);

            var totalRefundAll = refundCash + refundCredit + refundGC + refundCheck;

            var totalCash = qListOrderPaymentCash.Sum(i => i.Value);
            // Credit counts net of its service fee; gift card payments are split by the referral
            // flag, and referral gift cards are left out of totalPayment.
            var totalCredit = qListOrderPaymentCredit.Sum(i => i.Value - i.FeeService);
            var totalCreditFee = qListOrderPaymentCredit.Sum(i => i.FeeService);
            var totalGCNoRef = qListOrderPaymentGC.Where(i => !i.IsRefferal).Sum(i => i.Value);
            var totalGCRef = qListOrderPaymentGC.Where(i => i.IsRefferal).Sum(i => i.Value);
            var totalCheck = qListOrderPaymentCheck.Sum(i => i.Value);
            var totalCost = listCost.Sum(i => i.Price * i.Qualtity);
            var totalR = listR.Sum(i => i.Price * i.Qualtity);
            var totalRD = listRD.Sum(i => i.Price * i.Qualtity);

            var totalPayment = totalCash + totalCredit + totalGCNoRef + totalCheck;
            var qOrderDetailPayment = totalOrder + totalDiscountAll + totalR + totalRD;
            // totalLessDiscount is what was paid beyond the order lines after promotions are
            // removed and cost is added: payments of 100 against 90 of lines with no cost give 10.
            var totalLessDiscount = totalPayment - (qOrderDetailPayment - promotionService - promotionProduct + totalCost);
            // Cash on hand is cash payments minus that excess and minus cash refunds.
            var subTotal = totalCash - totalLessDiscount - refundCash;

            // The employee's bonus and total pay are then taken out of the store figures to give
            // the remaining cash and the remaining total.
            var qTotalBonus = model.PayrollViews.Sum(i => i.BonusAmount);
            var qTotalAmount = model.PayrollViews.Sum(i => i.Total);

            model.TotalCash = string.Format("${0:#,##0.00}", subTotal);
            model.RemainingCash = string.Format("${0:#,##0.00}", subTotal - qTotalBonus);

            var grandTotal = totalPayment - totalRefundAll - totalLessDiscount - totalCost;

            model.RemainingTotal = string.Format("${0:#,##0.00}", grandTotal - qTotalAmount);

            return View(model);
        }

        /// <summary>
        /// Returns HTML table rows only (no table element) for one payroll view; most money rows
        /// appear only when their value is positive.
        /// </summary>
        private string PrintReceipt(PayrollView payroll)
        {
            var ptrListReceipt = "";
            var ptrReceiptFooter = "";

            ptrListReceipt += string.Format("<tr><td style='width:150px;'>{0}</td><td colspan='2'><strong>{1}</strong></td></tr>", "Technician: ", payroll.EmployeeName);

            // A one-day range shows a single date; otherwise the row shows from and to.
            if (payroll.From.Date.Equals(payroll.End.Date))
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td colspan='2'>{1}</td></tr>", "Paid period:", string.Format("{0:d}", payroll.From));
            }
            else
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td colspan='2'>{1}</td></tr>", "Paid period:", string.Format("{0:d} to {1:d}", payroll.From, payroll.End));
            }

            // Here hour is also set when SalaryHour is positive, so the Hours row can appear in
            // cases where GetSalary paid no hourly minimum.
            var hourBySalary = payroll.Employee.SalaryDay > 0;
            var hour = payroll.Employee.SalaryHour > 0;
            if (payroll.Employee.ByHour)
            {
                hourBySalary = false;
                hour = true;
            }

            if (hourBySalary)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Days", payroll.TotalDay);
            }
            else if (hour)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Hours", payroll.TotalHour);
            }

            if (payroll.TotalService > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Service", string.Format("{0:C}", payroll.TotalService));
            }
            if (payroll.TotalCost > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Cost", string.Format("{0:C}", payroll.TotalCost));
            }
            if (payroll.Refund > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Refund", string.Format("{0:C}", payroll.Refund));
            }

            // Transfer credit is shown whenever it is nonzero, because it can be negative.
            if (payroll.TransferCredit != 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Transfer Credit", string.Format("{0:C}", payroll.TransferCredit));
            }

            if (payroll.TotalAfterCost > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Services After Cost", string.Format("{0:C}", payroll.TotalAfterCost));
            }
            if (payroll.Salary > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Services Earned", string.Format("{0:C}", payroll.Salary));
            }

            if (payroll.TotalDiscount > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Discount", string.Format("{0:C}", payroll.TotalDiscount));
            }

            if (payroll.TotalTips > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Tip", string.Format("{0:C}", payroll.TotalTips));
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Tip Fee", string.Format("{0:0.00}%", payroll.TipPercent));
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Tip Earned", string.Format("{0:C}", payroll.TipsEarned));
            }

            if (payroll.ProductBonus > 0)
            {
                ptrListReceipt += string.Format("<tr><td>{0}</td><td style='text-align: right;' colspan='2'>{1}</td></tr>", "Products Earned", string.Format("{0:C}", payroll.ProductBonus));
            }
            // Check and bonus rows already include their share of tips, as GetSalary added them
            // before building the view.
            if (payroll.CheckAmount > 0)
            {
                ptrListReceipt += string.Format("<tr><td></td><td>{0}</td><td style='text-align: right;'>{1}</td></tr>", "Check + Tips", string.Format("{0:C}", payroll.CheckAmount));
            }
            if (payroll.BonusAmount > 0)
            {
                ptrListReceipt += string.Format("<tr><td></td><td>{0}</td><td style='text-align: right;'>{1}</td></tr>", "Bonus + Tips", string.Format("{0:C}", payroll.BonusAmount));
            }

            ptrListReceipt += string.Format("<tr><td></td><td>{0}</td><td style='text-align: right;'>{1}</td></tr>", "Total Paid", string.Format("{0:C}", payroll.Total));
            ptrListReceipt += "<tr><td colspan='3' style='text-align:center;'>" + ptrReceiptFooter + "</td></tr>";

            decimal grandTotal = 0;
            // Days with a total of zero or less get no row but still count toward the closing
            // Total, so negative days lower it.
            foreach (var item in payroll.Details)
            {
                // Details store Total as currency text, so it is parsed back with ToDecimal before
                // it is compared and summed.
                var totalDay = item.Total.ToDecimal();
                if (totalDay > 0)
                {
                    ptrListReceipt += string.Format("<tr><td>{0}</td><td>{1}</td><td style='text-align: right;'>{2}</td></tr>", item.DayOfWeek, string.Format("{0:d}", item.Date), string.Format("{0:C}", totalDay));
                }
                grandTotal += totalDay;
            }
            ptrListReceipt += string.Format("<tr><td></td><td>{0}</td><td style='text-align: right;'>{1}</td></tr>", "Total", string.Format("{0:C}", grandTotal));
            return ptrListReceipt;
        }
    }
}
