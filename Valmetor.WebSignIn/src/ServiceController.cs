/*
 * Serves the JSON and views behind a walk-in and appointment sign-in screen: the service
 * catalogue, today's technicians, today's open appointments and the sign-in actions. The reload
 * actions build grid data for the screen, and Index, SaleItems and Employees render views as the
 * customer picks a category, a service and then a technician. CompleteAppointment and Complete
 * each record a sign-in, post a message linked to the new sign-in's id, and work out a reward
 * discount label from the reward_discount_* config keys. CheckIn lists today's sign-ins that are
 * not yet working.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Valmetor.Core;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Domain.Categories;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Domain.Customers;
using Valmetor.Core.Domain.Employees;
using Valmetor.Core.Domain.Messages;
using Valmetor.Core.Domain.Products;
using Valmetor.Core.Utilities;
using Valmetor.Services.Appointments;
using Valmetor.Services.Categories;
using Valmetor.Services.Configs;
using Valmetor.Services.Customers;
using Valmetor.Services.Employees;
using Valmetor.Services.Messages;
using Valmetor.Services.Products;
using Valmetor.WebSignIn.Models.EntityModel;
using Valmetor.WebSignIn.Models.EntityView;
using Valmetor.WebSignIn.Models.Json;

namespace Valmetor.WebSignIn.Controllers
{
    /// <summary>
    /// MVC controller whose services are all injected through the constructor; every action reads
    /// or writes through them and holds no other per-request state beyond the fields below.
    /// </summary>
    public class ServiceController : BaseController
    {
        #region varialbe

        private readonly ICustomerService _customerService;
        private readonly ICategoryService _categoryService;
        private readonly IProductService _productService;
        private readonly IEmployeeService _employeeService;
        private readonly ISignInService _signInService;
        private readonly IMessageService _messageService;
        private readonly IAppointmentService _appointmentService;
        private readonly IConfigService _configService;
        /// <summary>
        /// Site and Lang choose which config rows the reward lookups in CompleteAppointment and
        /// Complete read; ReloadAppointment passes "main" and "vn" itself instead.
        /// </summary>
        public string Site = "main";
        public string Lang = "vn";
        /// <summary>
        /// Category type that ReloadService and Index filter on, so only categories of type
        /// "service" show up.
        /// </summary>
        private string _type = "service";

        #endregion

        #region constructor

        /// <summary>
        /// Dependencies arrive by constructor injection and are stored in the readonly fields, so
        /// each request gets the service instances the container supplies.
        /// </summary>
        public ServiceController(ICustomerService customerService,
                                 ICategoryService categoryService,
                                 IProductService productService,
                                 IEmployeeService employeeService,
                                 ISignInService signInService,
                                 IMessageService messageService,
                                 IAppointmentService appointmentService,
                                 IConfigService configService)
        {
            _customerService = customerService;
            _categoryService = categoryService;
            _productService = productService;
            _employeeService = employeeService;
            _signInService = signInService;
            _messageService = messageService;
            _appointmentService = appointmentService;
            _configService = configService;
        }

        #endregion
        /// <summary>
        /// Returns today's available technicians and today's appointments that are not yet checked
        /// in, plus two config texts, for the sign-in screen to refresh without a page load.
        /// </summary>
        public ActionResult ReloadAppointment()
        {
            var today = DateTime.Today;
            // Base roster: real (Id above zero), not deleted, not paid by the hour and not locked,
            // ordered by OrderFirstName.
            var employees = _employeeService.GetList(i => i.Id > 0 && !i.Deleted && !i.ByHour && !i.Locked, o => o.OrderBy(i => i.OrderFirstName));
            // Keeps an employee if they are scheduled for today's weekday or already have a TurnIn
            // value; for example on a Tuesday someone with WorkTuesday false but a TurnIn set
            // still stays.
            if (today.DayOfWeek == DayOfWeek.Monday) employees = employees.Where(i => i.WorkMonday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Tuesday) employees = employees.Where(i => i.WorkTuesday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Wednesday) employees = employees.Where(i => i.WorkWednesday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Thursday) employees = employees.Where(i => i.WorkThursday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Friday) employees = employees.Where(i => i.WorkFriday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Saturday) employees = employees.Where(i => i.WorkSaturday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Sunday) employees = employees.Where(i => i.WorkSunday || i.TurnIn.HasValue);
            // Matches today by year, month and day of StartDate and leaves out checked-in
            // appointments; the last clause drops an appointment only when it is both Complete and
            // Working.
            var appointments = _appointmentService.GetList(i => i.StartDate.Year.Equals(today.Year) && i.StartDate.Month.Equals(today.Month) && i.StartDate.Day.Equals(today.Day) && !i.CheckIn && (!i.Complete || !i.Working),
                                                            o => o.OrderBy(i => i.StartDate)).ToList();

            // These three lookups use "main" and "vn" directly rather than the Site and Lang
            // fields; the two quicksignin texts are sent back as qu and p.
            var technician_display = _configService.GetContent("technician", "main", "vn");
            var noService = _configService.GetContent("quicksignin_no_service", "main", "vn");
            var noTechnician = _configService.GetContent("quicksignin_no_technician", "main", "vn");

            // Only employees who have a TurnIn value and are not TurnWork count as technicians;
            // PIDs is split on commas into pid and both colours go through GetColor, with the same
            // technician_display copied into every entry.
            var technicians = employees.Where(i => !i.TurnWork && i.TurnIn.HasValue).ToList().Select(i => new { technician_display, i.FullName, i.FirstName, i.LastName, i.NickName, i.Path, i.Id, pid = i.PIDs.SplitSafe(","), color = i.BackgroundColor.GetColor(), forecolor = i.ForeColor.GetColor() }).ToList();

            // Times use a 12-hour clock with an AM/PM designator; details holds at most one entry,
            // present only when the appointment has a requested detail, and its technician name
            // comes from the appointment's own employee, or is empty when EmployeeID is null.
            var appoints = appointments.Select(i => new { id = i.Id, cusID = i.CustomerID ?? 0, start = String.Format("{0:hh:mm ttt}", i.StartDate), end = String.Format("{0:hh:mm ttt}", i.EndDate), details = i.AppointmentDetails.Where(d => d.Request).Take(1).Select(d => new { technician = i.EmployeeID.HasValue ? i.Employee.FullName : "" }).ToList() }).ToList();
            // AllowGet lets the screen poll this action with a GET request.
            return Json(new
                            {
                                technicians,
                                appoints,
                                qu = noService,
                                p = noTechnician
                            },JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the category and product grids for the online service picker, with the number of
        /// three-wide rows each grid needs.
        /// </summary>
        public ActionResult ReloadService()
        {
            var statusList = new List<Status>();
            statusList.Add(Status.Unspecial);
            // Only Unspecial, online-displayed and online-active categories of _type are kept;
            // TopIndex groups by threes, so OrderOnline 1 to 3 give 0 and 7 gives 2.
            var categories = _categoryService.GetList(i => i.DisplayOnline && i.StatusOnline && i.Type.Equals(_type) && statusList.Contains(i.Status) && i.Status == Status.Unspecial).ToList()
                                             .Select(i => new CategoryView { Id = i.Id, Name = i.Name, Order = i.OrderOnline, TopIndex = (i.OrderOnline - 1) / 3, ColIndex = i.ColOnline, RowIndex = i.RowOnline, Photo = i.Path, BackgroundColor = i.Path2.GetColor(), ForeColor = i.Path3.GetColor() })
                                             .OrderBy(i => i.Order).ToList();
            // Products need a category id; WorkTime is turned into hours with TimeToHour and the
            // price is formatted as currency under the server culture.
            var products = _productService.GetList(i => i.DisplayOnline && i.StatusOnline && statusList.Contains(i.Status) && i.cID.HasValue && i.Status == Status.Unspecial).ToList()
                                          .Select(i => new ProductView { CatID = i.cID ?? 0, Id = i.Id, Name = i.Name, Order = i.OrderOnline, ColIndex = i.ColOnline, RowIndex = i.RowOnline, TopIndex = (i.OrderOnline - 1) / 3, Page = i.Page, Row = i.Row, Col = i.Col, WorkTime = i.WorkTime.TimeToHour(), Type = i.Type, Price = String.Format("{0:C}", i.Price), PricePC = i.PricePC, Status = i.Status, DisplayPrice = i.DisplayPrice, Path = i.Path, BackgroundColor = i.BackgroundColor.GetColor(), ForeColor = i.ForeColor.GetColor() })
                                          .OrderBy(i => i.Order).ToList();
            // The row count comes from the highest Order, not the item count, so gaps in the order
            // numbering still leave room for their cells.
            var maxCategory = categories.Count > 0 ? categories.Max(i => i.Order) : 0;
            // When every Order is 0 the highest is 0, so the count of categories is used instead.
            var rowCategory = maxCategory == 0 ? categories.Count : maxCategory;
            if (rowCategory > 0)
            {
                // Ceiling of a division by three: a highest Order of 7 gives 7 / 3 = 2 plus 1 for
                // the remainder, so 3 rows.
                rowCategory = (rowCategory / 3) + (rowCategory % 3 > 0 ? 1 : 0);
            }
            var maxProduct = products.Count > 0 ? products.Max(i => i.Order) : 0;
            // Same fallback as for categories: an all-zero Order falls back to the product count.
            var rowProduct = maxProduct == 0 ? products.Count : maxProduct;
            if (rowProduct > 0)
            {
                // Same ceiling division; 6 gives exactly 2 rows and 0 stays 0 because the block is
                // skipped.
                rowProduct = (rowProduct / 3) + (rowProduct % 3 > 0 ? 1 : 0);
            }
            return Json(new { categories, rowCategory, products, rowProduct }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Renders the category choice view; unlike ReloadService it does not require StatusOnline,
        /// sorts by Order rather than OrderOnline, and passes Path2 and Path3 through without
        /// GetColor.
        /// </summary>
        [HttpPost]
        public ActionResult Index(FormCollection form)
        {
            var model = new ChooseServiceView();
            var statusList = new List<Status>();
            statusList.Add(Status.Unspecial);
            model.Categories = _categoryService.GetList(i => i.Type.Equals(_type) && i.DisplayOnline && statusList.Contains(i.Status)).Select(i => new CategoryView { Id = i.Id, Name = i.Name, Order = i.Order, Photo = i.Path, BackgroundColor = i.Path2, ForeColor = i.Path3 }).OrderBy(i => i.Order).ToList();
            return View(model);
        }

        /// <summary>
        /// Renders the services of the category posted as cID; a missing or unparsable cID becomes
        /// 0.
        /// </summary>
        [HttpPost]
        public ActionResult SaleItems(FormCollection form)
        {
            var model = new ChooseServiceView();
            // Find may return null for an unknown id, and the view then gets no Category.
            model.Category = _categoryService.Find(form["cID"].ToInt(0));
            model.SaleItems = LoadItems(form["cID"].ToInt(0));
            // VirtualPrice is not declared in this class, so it comes from the base controller.
            model.VirtualPrice = VirtualPrice;

            return View(model);
        }

        /// <summary>
        /// Products of one category for SaleItems; it does not check StatusOnline and keeps
        /// WorkTime and the colours unconverted, unlike ReloadService.
        /// </summary>
        private List<ProductView> LoadItems(int cID = 0)
        {
            var statusList = new List<Status>();
            statusList.Add(Status.Unspecial);
            // The cID comparison runs inside the query, so products without a category never
            // match, even when cID is 0.
            return _productService.GetList(i => i.DisplayOnline && (statusList.Contains(i.Status) && i.cID.HasValue && i.cID.Value.Equals(cID))).ToList().Select(i => new ProductView { CatID = i.cID ?? 0, Id = i.Id, Name = i.Name, Order = i.OrderOnline, ColIndex = i.ColOnline, RowIndex = i.RowOnline, Page = i.Page, Row = i.Row, Col = i.Col, WorkTime = i.WorkTime, Type = i.Type, Price = String.Format("{0:C}", i.Price), PricePC = i.PricePC, Status = i.Status, DisplayPrice = i.DisplayPrice, Path = i.Path, BackgroundColor = i.BackgroundColor, ForeColor = i.ForeColor })
                .OrderBy(i => i.Order).ToList();
        }

        /// <summary>
        /// Renders the technicians who can perform every service id or any of the ids posted in
        /// sID, limited to those working today.
        /// </summary>
        [HttpPost]
        public ActionResult Employees(FormCollection form)
        {
            // Each posted id is wrapped in commas, so "3,7" becomes ",3," and ",7,"; empty pieces
            // from stray commas are dropped.
            var sID = form["sID"].GetString().Split(',').Where(i => i.HasValue()).Select(i => "," + i + ",").ToList();
            var employees = _employeeService.GetList(i => i.Id > 0 && !i.Deleted && !i.ByHour && !i.Locked, o => o.OrderBy(i => i.OrderFirstName));
            var today = DateTime.Today;
            if (today.DayOfWeek == DayOfWeek.Monday) employees = employees.Where(i => i.WorkMonday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Tuesday) employees = employees.Where(i => i.WorkTuesday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Wednesday) employees = employees.Where(i => i.WorkWednesday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Thursday) employees = employees.Where(i => i.WorkThursday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Friday) employees = employees.Where(i => i.WorkFriday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Saturday) employees = employees.Where(i => i.WorkSaturday || i.TurnIn.HasValue);
            else if (today.DayOfWeek == DayOfWeek.Sunday) employees = employees.Where(i => i.WorkSunday || i.TurnIn.HasValue);
            var model = new ChooseEmployeeView();
            // Matching is a substring test on PIDs, so ",3," matches inside ",1,3," but not
            // ",13,"; an employee is kept if any one id matches, and no id posted means no
            // employees.
            model.Employees = employees.ToList().Where(i => sID.Any(s => i.PIDs.Contains(s))).ToList();

            return View(model);
        }

        /// <summary>
        /// Checks in a booked appointment: marks it checked in, records a sign-in and a message,
        /// and returns the customer's name with any reward discount label.
        /// </summary>
        [HttpPost]
        public ActionResult CompleteAppointment(FormCollection form)
        {
            var today = DateTime.Today;
            var appointID = form["appID"].ToInt(0);
            var cusID = form["cusID"].ToInt(0);
            var discount_reward = "";
            // Customer id 0 or an unknown id ends here with message "customer" before anything is
            // written.
            var customer = _customerService.Find(cusID);
            if (customer == null)
            {
                return Json(new { success = false, message = "customer" });
            }

            // Filters by the given appointment id and by the customer, so the list holds at most
            // the one appointment, and only when it is today and not yet checked in.
            var appointments = _appointmentService.GetList(i => i.StartDate.Year.Equals(today.Year) && i.StartDate.Month.Equals(today.Month) && i.StartDate.Day.Equals(today.Day) && !i.CheckIn && i.Id.Equals(appointID) && i.CustomerID.HasValue && i.CustomerID.Value.Equals(cusID) && (!i.Complete || !i.Working), o => o.OrderBy(i => i.StartDate)).ToList();
            // DefaultIfEmpty yields a single null when nothing matched, which the first check in
            // the loop turns into the "appointment" error.
            foreach (var appointment in appointments.DefaultIfEmpty())
            {
                if (appointment == null)
                {
                    return Json(new { success = false, message = "appointment" });
                }
                //update status check in
                appointment.CheckIn = true;
                // The check-in flag is saved before the sign-in insert, so if a later step throws,
                // the appointment stays checked in without a sign-in.
                _appointmentService.Update(appointment);
                _appointmentService.Save();

                //insert sign in
                var employeeId = 0;
                var serviceId = "";
                var request = false;
                // With no details the sign-in keeps employee 0 and an empty service list.
                if (appointment.AppointmentDetails.Any())
                {
                    // Descending on Request puts a requested detail first; Take(1) keeps
                    // SingleOrDefault from ever seeing two items.
                    var detail = appointment.AppointmentDetails.OrderByDescending(i => i.Request).Take(1).SingleOrDefault();
                    employeeId = detail.EmployeeID ?? 0;
                    serviceId = detail.PID;
                    request = detail.Request;
                }
                // The employee is only kept when the customer requested that technician; otherwise
                // the sign-in is left with employee 0.
                var model = new SignIn
                                {
                                    EmployeeID = request ? employeeId : 0,
                                    CustomerID = customer.Id,
                                    AppointmentID = appointment.Id,
                                    TimeSignin = DateTime.Now,
                                    ServiceIDs = serviceId,
                                    StartDate = appointment.StartDate,
                                    EndDate = appointment.EndDate
                                };
                // Saving here gives model.Id the value that the message below stores as LinkID.
                _signInService.Insert(model);
                _signInService.Save();
                //insert messager
                var message = new Message
                {
                    LinkID = model.Id,
                    Name = customer.FullName,
                    Url = "signin",
                    Content = customer.FullName + " sign in at " + String.Format("{0:MM/dd/yyyy hh:mm ttt}", model.TimeSignin),
                    CreatedDate = DateTime.Now
                };
                // The message links back to the sign-in through LinkID and Url "signin".
                _messageService.Insert(message);
                _messageService.Save();
                // All reward keys are read in one query for this Site and Lang, and each
                // GetContent call then picks from that list.
                string[] arrayConfig = { "reward_discount_enable", "reward_discount_type", "reward_discount_money", "reward_discount_point", "reward_discount_vip_point" };

                var configs = _configService.GetList(i => arrayConfig.Contains(i.Key) &&
                                                 i.Site.Equals(Site) &&
                                                i.Lang.Equals(Lang)).ToList();

                // A setting counts as on only when its content is exactly "true"; numbers that
                // fail to parse become 0.
                var enableReward = _configService.GetContent("reward_discount_enable", Site, Lang, configs).Equals("true");
                var rewardDiscountType = _configService.GetContent("reward_discount_type", Site, Lang, configs).Equals("true");
                var rewardDiscountMoney = _configService.GetContent("reward_discount_money", Site, Lang, configs).ToDecimal(0);
                var rewardDiscountPoint = _configService.GetContent("reward_discount_point", Site, Lang, configs).ToDecimal(0);
                var rewardDiscountVipPoint = _configService.GetContent("reward_discount_vip_point", Site, Lang, configs).ToDecimal(0);

                // A reward label appears only when rewards are on and the customer's
                // TotalMonenRewardDiscount is positive and at least rewardDiscountMoney; otherwise
                // discount_reward stays empty.
                if (enableReward && customer.TotalMonenRewardDiscount > 0)
                {
                    if (customer.TotalMonenRewardDiscount >= rewardDiscountMoney)
                    {
                        // A true type means a percentage label, a false type a dollar label; for
                        // example a point value of 5 gives "5.00%" or "$5.00".
                        if (rewardDiscountType)
                        {
                            // VIP customers get the VIP value only when it is above 0; if it is 0
                            // they fall back to the regular point value.
                            if (customer.VIP && rewardDiscountVipPoint > 0)
                            {
                                discount_reward = rewardDiscountVipPoint > 0 ? String.Format("{0:0.00}%", rewardDiscountVipPoint) : "";
                            }
                            else
                            {
                                discount_reward = rewardDiscountPoint > 0 ? String.Format("{0:0.00}%", rewardDiscountPoint) : "";
                            }
                        }
                        else
                        {
                            if (customer.VIP && rewardDiscountVipPoint > 0)
                            {
                                discount_reward = rewardDiscountVipPoint > 0 ? String.Format("${0:#,##0.00}", rewardDiscountVipPoint) : "";
                            }
                            else
                            {
                                discount_reward = rewardDiscountPoint > 0 ? String.Format("${0:#,##0.00}", rewardDiscountPoint) : "";
                            }

                        }
                    }

                }
            }
            // discount_points is empty when DiscountPatron is null or not above zero; 1234.5
            // becomes "1,234.50".
            return Json(new { success = true, name = string.Concat(customer.FirstName, " ", customer.LastName), discount_points = customer.DiscountPatron > 0 ? String.Format("{0:#,##0.00}", customer.DiscountPatron ?? 0) : "", discount_reward, page = "complete" });
        }

        /// <summary>
        /// Records a walk-in sign-in for the chosen service and technician and returns the same
        /// name and reward fields as CompleteAppointment.
        /// </summary>
        [HttpPost]
        public ActionResult Complete(FormCollection form)
        {
            try
            {
                var serviceId = form["sID"].GetString();
                var employeeId = form["eID"].ToInt(0);
                var customerId = form["cID"].ToInt(0);
                // Flags count only when the posted text is exactly "true"; noService lets the
                // sign-in go ahead without any service ids.
                var noService = form["noService"].GetString().Equals("true");
                var noTechnician = form["noTechnician"].GetString().Equals("true");
                var customer = _customerService.Find(customerId);
                var discount_reward = "";
                // The service check runs before the customer check, so an empty sID without
                // noService reports "no_service" even for an unknown customer.
                if (!noService && serviceId.IsEmpty())
                {
                    return Json(new { success = false, message = "no_service" });
                }
                if (customer == null)
                {
                    return Json(new { success = false, message = "customer" });
                }

                // A walk-in gets employee 0 unless eID was posted, and a fixed 15-minute slot
                // starting now.
                var model = new SignIn
                {
                    EmployeeID = employeeId,
                    CustomerID = customer.Id,
                    TimeSignin = DateTime.Now,
                    StartDate = DateTime.Now,
                    EndDate = DateTime.Now.AddMinutes(15),
                    ServiceIDs = serviceId
                };
                // Saving here gives model.Id the value the message needs for LinkID.
                _signInService.Insert(model);
                _signInService.Save();
                var message = new Message
                {
                    LinkID = model.Id,
                    Name = customer.FullName,
                    Url = "signin",
                    Content = customer.FullName + " sign in at " + String.Format("{0:MM/dd/yyyy hh:mm ttt}", model.TimeSignin),
                    CreatedDate = DateTime.Now
                };
                _messageService.Insert(message);
                _messageService.Save();

                // Same config read and reward rules as CompleteAppointment: rewards on, a positive
                // total at or above the money threshold, percent or dollar by type, and the VIP
                // value only when it is above zero.
                string[] arrayConfig = { "reward_discount_enable", "reward_discount_type", "reward_discount_money", "reward_discount_point", "reward_discount_vip_point" };

                var configs = _configService.GetList(i => arrayConfig.Contains(i.Key) &&
                                                 i.Site.Equals(Site) &&
                                                i.Lang.Equals(Lang)).ToList();

                var enableReward = _configService.GetContent("reward_discount_enable", Site, Lang, configs).Equals("true");
                var rewardDiscountType = _configService.GetContent("reward_discount_type", Site, Lang, configs).Equals("true");
                var rewardDiscountMoney = _configService.GetContent("reward_discount_money", Site, Lang, configs).ToDecimal(0);
                var rewardDiscountPoint = _configService.GetContent("reward_discount_point", Site, Lang, configs).ToDecimal(0);
                var rewardDiscountVipPoint = _configService.GetContent("reward_discount_vip_point", Site, Lang, configs).ToDecimal(0);


                if (enableReward && customer.TotalMonenRewardDiscount > 0)
                {
                    if (customer.TotalMonenRewardDiscount >= rewardDiscountMoney)
                    {
                        if (rewardDiscountType)
                        {
                            if (customer.VIP && rewardDiscountVipPoint > 0)
                            {
                                discount_reward = rewardDiscountVipPoint > 0 ? String.Format("{0:0.00}%", rewardDiscountVipPoint) : "";
                            }
                            else
                            {
                                discount_reward = rewardDiscountPoint > 0 ? String.Format("{0:0.00}%", rewardDiscountPoint) : "";
                            }
                        }
                        else
                        {
                            if (customer.VIP && rewardDiscountVipPoint > 0)
                            {
                                discount_reward = rewardDiscountVipPoint > 0 ? String.Format("${0:#,##0.00}", rewardDiscountVipPoint) : "";
                            }
                            else
                            {
                                discount_reward = rewardDiscountPoint > 0 ? String.Format("${0:#,##0.00}", rewardDiscountPoint) : "";
                            }

                        }
                    }

                }
                // Same response shape as CompleteAppointment, so the screen can handle both
                // results the same way.
                return Json(new { success = true, name = string.Concat(customer.FirstName, " ", customer.LastName), discount_points = customer.DiscountPatron > 0 ? String.Format("{0:#,##0.00}", customer.DiscountPatron ?? 0) : "", discount_reward, page = "complete" });
            }
            catch (Exception e)
            {
                // Any exception, including one after the sign-in was saved, comes back as success
                // false with the messages gathered by ToAllMessages.
                return Json(new { success = false, message = e.ToAllMessages() });
            }
        }

        /// <summary>
        /// Lists today's sign-ins that are not working yet, oldest first, for the check-in screen.
        /// </summary>
        [HttpPost]
        public ActionResult CheckIn(FormCollection form)
        {
            try
            {
                var today = DateTime.Today;
                // Today is matched on the year, month and day of TimeSignin, and IsWorking entries
                // are left out.
                var appoints = _signInService.GetList(i => !i.IsWorking && i.TimeSignin.Year.Equals(today.Year) && i.TimeSignin.Month.Equals(today.Month) &&
                                                           i.TimeSignin.Day.Equals(today.Day), o => o.OrderBy(i => i.TimeSignin)).ToList();
                // value shows the short date and short time under the server culture; name is
                // empty when the sign-in has no customer loaded.
                return Json(new { success = true, data = appoints.Select(i => new { value = String.Format("{0:d}, {0:t}", i.TimeSignin), name = i.Customer == null ? "" : i.Customer.FullName }) });
            }
            catch (Exception e)
            {
                return Json(new { success = false, message = e.ToAllMessages() });
            }
        }
    }
}
