/*
 * Runs a quick sign-in screen. Index builds the home page from configured store texts. CheckPhone
 * looks up a customer by phone number and returns their id. CheckAppointment takes a customer id
 * as cusID and checks in that customer's earliest open appointment for today. It then records a
 * SignIn and a notification Message, and returns the customer's reward and patron discount texts.
 * Both POST actions answer with JSON whose status is false and whose type names the failed lookup.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Domain.Messages;
using Valmetor.Services.Appointments;
using Valmetor.Services.Configs;
using Valmetor.Services.Customers;
using Valmetor.Services.Messages;
using Valmetor.WebSignIn.Models.EntityView;

namespace Valmetor.WebSignIn.Controllers
{
    public class HomeController : BaseController
    {
        private readonly ICustomerService _customerService;
        private readonly IAppointmentService _appointmentService;
        private readonly ISignInService _signInService;
        private readonly IConfigService _configService;
        private readonly IMessageService _messageService;
        /// <summary>
        /// Site and language keys used for the reward config lookups in CheckAppointment; Index
        /// passes the same values as literals.
        /// </summary>
        public string Site = "main";
        public string Lang = "vn";

        public HomeController(
            ICustomerService customerService,
            IAppointmentService appointmentService,
            ISignInService signInService,
            IConfigService configService,
            IMessageService messageService
            )
        {
            _customerService = customerService;
            _appointmentService = appointmentService;
            _signInService = signInService;
            _configService = configService;
            _messageService = messageService;
        }

        public ActionResult Index()
        {
            // Each GetContent call reads one config key for site main and language vn; only the
            // two checkpoint texts are converted with GetString.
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
        public ActionResult CheckAppointment(FormCollection form)
        {
            var cusID = form["cusID"].ToInt();
            // Take(1).SingleOrDefault yields the first match or null, so duplicate ids cannot
            // throw.
            var customer = _customerService.GetList(i => i.Id.Equals(cusID)).Take(1).SingleOrDefault();
            if (customer == null)
                return Json(new { status = false, type = "customer" });

            var today = DateTime.Today;
            // Matches appointments whose StartDate falls on today's calendar date and that are not
            // yet checked in, excluding those both complete and working. The results are ordered
            // by StartDate, so the earliest comes first.
            var appointments = _appointmentService.GetList(i => i.CustomerID.Value.Equals(customer.Id) && i.StartDate.Year.Equals(today.Year) && i.StartDate.Month.Equals(today.Month) && i.StartDate.Day.Equals(today.Day) && !i.CheckIn && (!i.Complete || !i.Working), o => o.OrderBy(i => i.StartDate)).ToList();
            if (appointments.Count == 0)
                return Json(new { status = false, type = "appointment" });

            // The earliest appointment today is the one checked in; any others stay open for later
            // calls.
            var appointment = appointments.Take(1).SingleOrDefault();
            // The appointment is flagged and saved before the SignIn is created, so a later
            // failure still leaves it checked in.
            appointment.CheckIn = true;
            _appointmentService.Update(appointment);
            _appointmentService.Save();

            var employeeRequest = false;
            var employeeId = 0;
            var serviceIds = "";
            if (appointment.AppointmentDetails.Any())
            {
                // Sorting on the boolean Request descending puts a requested detail first;
                // otherwise the first detail in its own order is used.
                var appointmentDetail = appointment.AppointmentDetails.OrderByDescending(i => i.Request).Take(1).SingleOrDefault();
                employeeId = appointmentDetail.EmployeeID ?? 0;
                serviceIds = appointmentDetail.PID;
                employeeRequest = appointmentDetail.Request;
            }

            // EmployeeID stays 0 unless the chosen detail was an explicit request, even when the
            // detail names an employee.
            var signIn = new SignIn
            {
                EmployeeID = employeeRequest ? employeeId : 0,
                CustomerID = customer.Id,
                AppointmentID = appointment.Id,
                TimeSignin = DateTime.Now,
                ServiceIDs = serviceIds,
                StartDate = appointment.StartDate,
                EndDate = appointment.EndDate
            };
            _signInService.Insert(signIn);
            _signInService.Save();

            // Built after the sign-in Save and linked through signIn.Id; the time uses a 12-hour
            // clock.
            var message = new Message
            {
                LinkID = signIn.Id,
                Name = customer.FullName,
                Url = "signin",
                Content = $"{customer.FullName} sign in at {signIn.TimeSignin:MM/dd/yyyy hh:mm ttt}",
                CreatedDate = DateTime.Now
            };
            _messageService.Insert(message);
            _messageService.Save();

            var arrayConfig = new[] { "reward_discount_enable", "reward_discount_type", "reward_discount_money", "reward_discount_point", "reward_discount_vip_point" };
            // The five reward keys are loaded in one list, and each GetContent call below receives
            // that list.
            var configs = _configService.GetList(i => arrayConfig.Contains(i.Key) && i.Site.Equals(Site) && i.Lang.Equals(Lang)).ToList();

            var rewardDiscountEnable = _configService.GetContent("reward_discount_enable", Site, Lang, configs).Equals("true");
            var rewardDiscountType = _configService.GetContent("reward_discount_type", Site, Lang, configs).Equals("true");
            var rewardDiscountMoney = _configService.GetContent("reward_discount_money", Site, Lang, configs).ToDecimal(0);
            var rewardDiscountPoint = _configService.GetContent("reward_discount_point", Site, Lang, configs).ToDecimal(0);
            var rewardDiscountVipPoint = _configService.GetContent("reward_discount_vip_point", Site, Lang, configs).ToDecimal(0);

            var discount = "";
            // A discount is only offered when rewards are enabled and the customer has a positive
            // reward total at or above the configured money threshold.
            if (rewardDiscountEnable && customer.TotalMonenRewardDiscount > 0)
            {
                if (customer.TotalMonenRewardDiscount >= rewardDiscountMoney)
                {
                    // A true type gives a percentage and a false type gives a dollar amount. VIP
                    // customers get the VIP value when it is positive; everyone else gets the
                    // regular value. Example: total 120, threshold 100, type true, VIP point 10
                    // gives "10.00%". Non-VIP, type false and point 5 gives "$5.00".
                    if (rewardDiscountType)
                    {
                        if (customer.VIP && rewardDiscountVipPoint > 0)
                        {
                            discount = rewardDiscountVipPoint > 0 ? $"{rewardDiscountVipPoint:0.00}%" : "";
                        }
                        else
                        {
                            discount = rewardDiscountPoint > 0 ? $"{rewardDiscountPoint:0.00}%" : "";
                        }
                    }
                    else
                    {
                        if (customer.VIP && rewardDiscountVipPoint > 0)
                        {
                            discount = rewardDiscountVipPoint > 0 ? $"${rewardDiscountVipPoint:#,##0.00}" : "";
                        }
                        else
                        {
                            discount = rewardDiscountPoint > 0 ? $"${rewardDiscountPoint:#,##0.00}" : "";
                        }
                    }
                }
            }

            var status = true;

            var fullName = $"{customer.FirstName} {customer.LastName}";
            // A null or non-positive DiscountPatron yields an empty string; 1234.5 becomes
            // "1,234.50".
            var discountPatron = customer.DiscountPatron > 0 ? $"{customer.DiscountPatron ?? 0:#,##0.00}" : "";

            return Json(new { status, fullName, discountPatron, discount, type = "complete" });
        }

        [HttpPost]
        public ActionResult CheckPhone(FormCollection form)
        {
            var phone = form["phone"].GetString();
            // The typed phone is converted with EncryptPhone, so stored Cell values must hold the
            // same converted form for the equality match to succeed.
            var phoneEncrypt = phone.EncryptPhone();
            var customer = _customerService.GetList(i => i.Cell.Equals(phoneEncrypt)).Take(1).SingleOrDefault();
            if (customer == null)
                return Json(new { status = false, type = "customer" });

            return Json(new { status = true, id = customer.Id, fullName = customer.FullName, type = "customer" });
        }
    }
}
