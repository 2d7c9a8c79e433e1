/*
 * Reads and edits one stored content block, keyed "store_ads_content", "main", "vn", through the
 * config service. The GET Config action loads it into the "Config" partial. The POST action writes
 * the posted editor text under the same key, saves it, and re-renders that partial with a status
 * in ViewBag.Msg.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Valmetor.Services.Configs;

namespace Valmetor.WebSignIn.Controllers
{
    public class BannerController : Controller
    {


        private readonly Services.Configs.IConfigService _configService;

        public BannerController(Services.Configs.IConfigService configService)
        {

            _configService = configService;
        }

        public ActionResult Index()
        {
            return RedirectToAction("Config", "Banner");
        }

        public ActionResult Config()
        {

            var content = _configService.GetContent("store_ads_content", "main", "vn");
            return PartialView("Config", content);

        }

        /// <summary>
        /// Input validation is off so the editor's HTML can pass. If the save fails, the posted
        /// text is still shown along with the error.
        /// </summary>
        [ValidateInput(false), HttpPost]
        public ActionResult Config(FormCollection form)
        {

            var content = form["editor"].GetString();

            try
            {

                _configService.InsertOrUpdate("store_ads_content", "main", "vn", content);
                _configService.Save();

                ViewBag.Msg = "Update content Successfull!";
            }
            catch (Exception e)
            {
                ViewBag.Msg = e.ToAllMessages();
            }


            return PartialView("Config", content);

        }

    }
}
