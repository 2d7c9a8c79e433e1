/*
 * Shows and handles a form that sets the site's SQL Server connection, accepting posts only from
 * the local machine. The posted server, database and optional login go into a connection string,
 * which is saved via DirFileHelper to ~/settings.txt only after a test connection opens.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Valmetor.Core;
using Valmetor.Services;


namespace Valmetor.WebSignIn.Controllers
{
    /// <summary>
    /// پیکربندی دیتابیس
    /// </summary>
    public class DBConfigController : Controller
    {
        /// <summary>
        /// Templates whose keywords, such as MultipleActiveResultSets and the 300-second timeout,
        /// carry into every saved string; the placeholders are filled with empty strings below.
        /// </summary>
        string connectionStringNoUser = "Data Source={0};Initial Catalog={1};Integrated Security=True;MultipleActiveResultSets=True;Connection Timeout=300;";
        string connectionStringHasUser = "Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};MultipleActiveResultSets=True;Connection Timeout=300;";

        /// <summary>
        /// فرم اتصال به دیتابیس
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Index(FormCollection form)
        {
            // Only the machine the site runs on may change its database connection.
            if (!Request.IsLocal)
                return new HttpStatusCodeResult(HttpStatusCode.Forbidden);
            try
            {
                string serverName = form["ServerName"].GetString();
                string dataBaseName = form["DatabaseName"].GetString();
                string userName = form["UserName"].GetString();
                string password = form["Password"].GetString();
                string connectionString = "";
                SqlConnectionStringBuilder builder;
                // A user name selects SQL login; an empty one means Windows integrated security,
                // and any posted password is then dropped.
                if (userName.HasValue())
                {
                    // Values are set as builder properties rather than formatted in, so the
                    // builder quotes one containing a semicolon instead of reading it as a new
                    // keyword.
                    builder = new SqlConnectionStringBuilder(string.Format(connectionStringHasUser, "", "", "", ""));
                    builder.UserID = userName;
                    builder.Password = password;
                }
                else
                {
                    builder = new SqlConnectionStringBuilder(string.Format(connectionStringNoUser, "", ""));
                }
                builder.DataSource = serverName;
                builder.InitialCatalog = dataBaseName;
                connectionString = builder.ConnectionString;
                try
                {
                    //بررسی اتصال به سرور
                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        // Open throws on a bad server, database or login, skipping the save.
                        connection.Open();

                        //ذخیره رشته اتصال دیتابیس SQL بعداز رمزنگاری
                        DirFileHelper.SaveFile(connectionString.GetString().EncryptBase64(), "~/settings.txt");
                        ViewBag.Msg = "Config Database Successfull!";
                        connection.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures of both the test connection and the save.
                    ViewBag.Msg = "Config Database Fail!<br>" + ex.ToAllMessages();
                }
            }
            catch (Exception ex)
            {
                // Catches errors raised before the connection attempt, shown without the failure
                // prefix.
                ViewBag.Msg = ex.ToAllMessages();
            }
            return View();
        }


    }
}
