/*
 * Backs the customer part of the sign-in pages with JSON endpoints. ReloadCustomer returns the
 * customers from GetList with decrypted phones. CheckReWard computes the reward discount one
 * customer qualifies for from config settings, and AddNewCustomer registers a customer with an
 * encrypted phone. Config flags are read through the config service under "main" and "vn" and
 * count as on only when their content equals "true" exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Valmetor.Core.Domain.Customers;
using Valmetor.Services.Customers;
using Valmetor.Services.Configs;
using Valmetor.WebSignIn.Models.EntityView;

namespace Valmetor.WebSignIn.Controllers
{
    public class CustomerController : BaseController
    {

        private readonly Services.Customers.ICustomerService _customerService;
        private readonly Valmetor.Services.Configs.IConfigService _configService;

        public CustomerController(Services.Customers.ICustomerService customerService, Valmetor.Services.Configs.IConfigService configService)
        {

            _customerService = customerService;
            _configService = configService;
        }

        public ActionResult ReloadCustomer()
        {
            var listCustomer = _customerService.GetList().ToList();
            var listCheck = new List<CustomerView>();
            foreach (var customer in listCustomer)
            {

                // Each customer becomes a view row. Apostrophes are backslash-escaped for use
                // inside single-quoted script strings, and a null DiscountPatron shows as 0, so
                // 1234.5 becomes "1,234.50". DiscountPoint stays empty here; only CheckReWard
                // fills it.
                listCheck.Add(new CustomerView()
                {
                    Phone = EncryptionExtensions.DecryptPhone(customer.Cell),
                    FullName = customer.FullName.Replace("'", @"\'"),
                    ID = customer.Id,
                    TotalPoint = string.Format("{0:#,##0.00}", customer.DiscountPatron ?? 0),
                    DiscountPoint = "",
                });
            }

            // string.Equals is ordinal and case-sensitive, so content "True" yields false here.
            var checkDuplicatePhone = _configService.GetContent("allow_duplicate_phone", "main", "vn").Equals("true");

            return Json(new { Lst = listCheck, DuplicatePhoneOption = checkDuplicatePhone }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult CheckReWard(FormCollection form)
        {
            var cusId = form["id"].ToInt();

            // An unknown id returns status false with an empty view instead of an error.
            var customer = _customerService.Find(cusId);
            if (customer == null)
            {
                return Json(new { status = false, data = new CustomerView() }, JsonRequestBehavior.AllowGet);
            }
            var allowRewardDiscount = _configService.GetContent("reward_discount_enable", "main", "vn").Equals("true");
            var rewardDiscountType = _configService.GetContent("reward_discount_type", "main", "vn").Equals("true");
            // Money is the qualifying threshold, while point and vip point are the values shown
            // for regular and VIP customers.
            var rewardDiscountMoney = _configService.GetContent("reward_discount_money", "main", "vn").ToDecimal();
            var rewardDiscountPoint = _configService.GetContent("reward_discount_point", "main", "vn").ToDecimal();
            var rewardDiscountVipPoint = _configService.GetContent("reward_discount_vip_point", "main", "vn").ToDecimal();

            // Stays "0" whenever the customer does not qualify or the feature is off.
            var rewardPoint = "0";

            // A customer qualifies only when the feature is on and their accumulated amount is
            // positive and at or above the threshold. With a threshold of 100, a total of 150
            // qualifies and a total of 80 leaves "0".
            if (allowRewardDiscount && customer.TotalMonenRewardDiscount > 0)
            {
                if (customer.TotalMonenRewardDiscount >= rewardDiscountMoney)
                {
                    // A true type shows a percentage, and false shows a dollar amount.
                    if (rewardDiscountType)
                    {
                        // The VIP value wins only when it is set above zero; otherwise VIP
                        // customers get the regular value. For example, a VIP value of 10 gives
                        // "10.00%", and a VIP value of 0 with a regular value of 5 gives "5.00%".
                        if (customer.VIP && rewardDiscountVipPoint > 0)
                        {
                            rewardPoint = string.Format("{0:0.00}%", rewardDiscountVipPoint);
                        }
                        else
                        {
                            rewardPoint = string.Format("{0:0.00}%", rewardDiscountPoint);
                        }


                    }
                    else
                    {
                        if (customer.VIP && rewardDiscountVipPoint > 0)
                        {
                            // Dollar form with thousands separators, so 1500 becomes "$1,500.00".
                            rewardPoint = string.Format("${0:#,##0.00}", rewardDiscountVipPoint);
                        }
                        else
                        {
                            rewardPoint = string.Format("${0:#,##0.00}", rewardDiscountPoint);
                        }
                    }
                }
            }

            // Same row shape as ReloadCustomer, with DiscountPoint filled.
            return Json(new { status = true, data = new CustomerView()
            {
                Phone = EncryptionExtensions.DecryptPhone(customer.Cell),
                FullName = customer.FullName.Replace("'", @"\'"),
                ID = customer.Id,
                TotalPoint = string.Format("{0:#,##0.00}", customer.DiscountPatron ?? 0),
                DiscountPoint = rewardPoint,
            } }, JsonRequestBehavior.AllowGet);

        }


        public ActionResult AddNewCustomer()
        {

            return PartialView("AddNewCustomer");
        }

        [HttpPost]
        public ActionResult AddNewCustomer(FormCollection form, Customer model)
        {
            try
            {



                // The phone is stored encrypted, and the read endpoints pass it back through
                // DecryptPhone.
                var cell = EncryptionExtensions.EncryptPhone(model.Cell);

                // Names go through ToUpFirstTextAll before being stored. Each *Number field is
                // ReplaceTextToNumber applied to the matching formatted name, and FullName joins
                // first and last name with one space.
                var customer = new Customer()
                {
                    IsDefault = false,
                    Code = "",
                    FirstName = model.FirstName.GetString().ToUpFirstTextAll(),
                    LastName = model.LastName.GetString().ToUpFirstTextAll(),
                    FullName = model.FirstName.GetString().ToUpFirstTextAll() + " " + model.LastName.GetString().ToUpFirstTextAll(),
                    FirstNameNumber = model.FirstName.GetString().ToUpFirstTextAll().ReplaceTextToNumber(),
                    LastNameNumber = model.LastName.GetString().ToUpFirstTextAll().ReplaceTextToNumber(),
                    FullNameNumber = (model.FirstName.GetString().ToUpFirstTextAll() + " " + model.LastName.GetString().ToUpFirstTextAll()).ReplaceTextToNumber(),
                    Address = model.Address.GetString().ToUpFirstTextAll(),
                    City = model.City.GetString().ToUpFirstTextAll(),
                    State = model.State.GetString(),
                    Zip = model.Zip.GetString(),
                    Cell = cell,
                    Gender = (int)Gender.Other,
                    Locked = false,
                    CreatedDate = DateTime.Now,
                    NewSignIn = true,
                };

                var day = form["day"].ToInt();
                var month = form["month"].ToInt();
                var year = form["year"].ToInt();

                // The birth date is set only when all three parts are positive and the
                // "day/month/year" string, e.g. "5/3/1990", converts to a date. Otherwise DOB is
                // left unset.
                if (day > 0 && month > 0 && year > 0)
                {
                    var dateOfBirth = string.Format("{0}/{1}/{2}", day, month, year).ToDate();
                    if (dateOfBirth != null)
                    {
                        customer.DOB = dateOfBirth.Value;
                    }
                }

                // These reset the initializer's values, so the record is stored with IsDefault
                // true and a fresh timestamp.
                customer.CreatedDate = DateTime.Now;
                customer.IsDefault = true;
                _customerService.Insert(customer);
                _customerService.Save();

                return Json(new { Ok = true, Id = customer.Id, FullName = customer.FullName, Msg = "Register Successfull" });

            }
            catch (Exception e)
            {
                // Any exception while building or saving the customer returns Ok false with the
                // exception messages appended.
                return Json(new { Ok = false, Msg = "An error has occurred, please try again later.<br>" + e.ToAllMessages() });
            }

        }

    }
}
