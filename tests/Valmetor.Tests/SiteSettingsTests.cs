/*
 * Drives the database-configuration and update-check controllers end to end against helper server
 * processes started with mono, then checks view data, JSON results and the files left on disk. The
 * database tests use a TestSite and point the login server at its database folder. The update test
 * writes a site folder and an update folder under a temp directory that belongs to this instance.
 * StartServer keeps its process in _server and returns only after the server prints its ready
 * line. Dispose kills that process and then deletes the temp tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Valmetor.Core.Utilities;
using Valmetor.WebSignIn;
using Valmetor.WebSignIn.Controllers;
using Valmetor.WebSignIn.Models.EntityView;
using Xunit;

namespace Valmetor.Tests
{
    /// <summary>
    /// J17 DBConfig/Index and J18 CheckUpdate/Index. DBConfig logs in to the SQL Server login stand-in
    /// over the test database's folder; CheckUpdate runs against the update-server stand-in on the port
    /// of App.config's UpdateServiceUrl, serving a temp folder, over a temp site folder.
    /// </summary>
    public sealed class SiteSettingsTests : IDisposable
    {
        private const int Port = 5793; // App.config: UpdateServiceUrl
        private const int SqlPort = 5794;
        /// <summary>
        /// A new GUID per instance. xUnit builds one instance per test, so each test gets its own
        /// folder, which Dispose deletes.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "valmetor-update-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds only the latest process started; each test here starts at most one.
        /// </summary>
        private Process _server;

        private string SiteDir { get { return Path.Combine(_temp, "site"); } }
        private string UpdateDir { get { return Path.Combine(_temp, "updates"); } }

        [Fact]
        public void DBConfigSavesTheTestedLoginAndTheSiteReadsThatDatabase()
        {
            using (var site = new TestSite())
            {
                // The site's host sets DataDirectory to App_Data; here the test database's folder.
                var folder = Path.GetDirectoryName(site.DatabasePath);
                AppDomain.CurrentDomain.SetData("DataDirectory", folder);
                // Passes the quoted database folder, the port and the accepted password. The
                // quotes keep a folder path with spaces as one argument.
                StartServer("SqlServerLogin", "\"" + folder + "\" " + SqlPort + " secret");
                site.Config("store_name", "Nail Bar");
                var controller = site.Controller<DBConfigController>();

                // ServerName uses the "host,port" form so the client connects on SqlPort.
                // DatabaseName is the file name without its extension, here "test".
                controller.Index(TestSite.Form("ServerName", "127.0.0.1," + SqlPort,
                    "DatabaseName", Path.GetFileNameWithoutExtension(site.DatabasePath), "UserName", "sa", "Password", "secret"));

                Assert.Equal("Config Database Successfull!", (string)controller.ViewBag.Msg);
                // settings.txt holds the connection string in EncryptBase64 form, the same form
                // TestSite writes, so it is decoded before the prefix check.
                var saved = File.ReadAllText(DirFile.GetRootPath("~/settings.txt")).DecryptBase64();
                Assert.StartsWith("Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=test;", saved);
                // A fresh scope makes HomeController and its services resolve anew, so the home
                // page reads through the saved settings, not objects built for the earlier
                // request.
                site.NewRequest();
                var home = (HomeView)((ViewResult)site.Controller<HomeController>().Index()).Model;
                Assert.Equal("Nail Bar", home.StoreName);
            }
        }

        [Fact]
        public void DBConfigWithAWrongPasswordOrFromAnotherMachineKeepsSettings()
        {
            using (var site = new TestSite())
            {
                StartServer("SqlServerLogin", "\"" + Path.GetDirectoryName(site.DatabasePath) + "\" " + SqlPort + " secret");
                var settings = DirFile.GetRootPath("~/settings.txt");
                var before = File.ReadAllText(settings);
                var controller = site.Controller<DBConfigController>();
                // The timer bounds the failed attempt, so a wrong password must be reported within
                // five seconds.
                var clock = Stopwatch.StartNew();

                controller.Index(TestSite.Form("ServerName", "127.0.0.1," + SqlPort, "DatabaseName", "test",
                    "UserName", "sa", "Password", "wrong"));

                Assert.StartsWith("Config Database Fail!<br>Login failed for user 'sa'.", (string)controller.ViewBag.Msg);
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(5), clock.Elapsed.ToString());
                // Comparing the raw file text shows that a refused login leaves settings.txt byte
                // for byte as it was.
                Assert.Equal(before, File.ReadAllText(settings));

                // The right login from another machine is refused before any connection.
                var remote = site.Controller<DBConfigController>(local: false).Index(TestSite.Form("ServerName", "127.0.0.1," + SqlPort,
                    "DatabaseName", "test", "UserName", "sa", "Password", "secret"));
                // local: false makes the helper request's IsLocal return false.
                Assert.Equal(403, ((HttpStatusCodeResult)remote).StatusCode);
                Assert.Equal(before, File.ReadAllText(settings));
            }
        }

        [Fact]
        public void CheckUpdateReplacesChangedFileThenHasNoUpdate()
        {
            WriteFile(SiteDir, "Views/Home/Index.cshtml", "<h1>old home</h1>");
            WriteFile(SiteDir, "Content/css/Site.css", "body { color: red; }");
            // The update folder is flat and holds only file names, while the site keeps them in
            // subfolders. Index.cshtml is expected to land in Views/Home by name. Site.css has the
            // same content in both places, so it must come out unchanged.
            WriteFile(UpdateDir, "Index.cshtml", "<h1>new home</h1>");
            WriteFile(UpdateDir, "Site.css", "body { color: red; }");
            // The editor plugin comes as an archive that is extracted over its earlier files.
            WriteZip(SiteDir, "Content/Plugins/ckeditor.zip", "ckeditor/ckeditor.js", "old editor");
            // The extracted copy is written too, so the site starts with both the archive and its
            // contents at the old version.
            WriteFile(SiteDir, "Content/Plugins/ckeditor/ckeditor.js", "old editor");
            WriteZip(UpdateDir, "ckeditor.zip", "ckeditor/ckeditor.js", "new editor");
            StartServer("UpdateServer", "\"" + UpdateDir + "\" " + Port);

            // The first run should apply the changed Index.cshtml and ckeditor archive and report
            // App as true.
            var first = TestSite.Json(CheckUpdate());
            Assert.Equal("Update Complete", (string)first["Msg"]);
            Assert.True((bool)first["App"]);
            Assert.Equal("<h1>new home</h1>", File.ReadAllText(Path.Combine(SiteDir, "Views/Home/Index.cshtml")));
            Assert.Equal("body { color: red; }", File.ReadAllText(Path.Combine(SiteDir, "Content/css/Site.css")));
            Assert.Equal("new editor", File.ReadAllText(Path.Combine(SiteDir, "Content/Plugins/ckeditor/ckeditor.js")));

            // Against the same server, the site and update files now match, so a second run must
            // report "No Update" with App false. This shows the first run fully caught the site
            // up.
            var second = TestSite.Json(CheckUpdate());
            Assert.Equal("No Update", (string)second["Msg"]);
            Assert.False((bool)second["App"]);
        }

        private ActionResult CheckUpdate()
        {
            // Each call builds a fresh controller whose MapPath resolves "~/..." under SiteDir, so
            // the update writes into the temp site rather than the test output folder.
            return TestSite.Initialize(new CheckUpdateController(), SiteDir).Index();
        }

        private static void WriteFile(string root, string relativePath, string content)
        {
            var path = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }

        private static void WriteZip(string root, string relativePath, string entry, string content)
        {
            var path = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(content);
        }

        // Runs a stand-in of stubs/ (the solution builds them) until the test ends.
        private void StartServer(string name, string arguments)
        {
            // Expects the server project's Debug net48 build output under the repository root.
            var exe = Path.Combine(TestSite.RepoDir, "stubs", name, "bin/Debug/net48", name + ".exe");
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine runs on a task so a server that never prints cannot hang the test; the wait
            // gives up after 30 seconds.
            var line = Task.Run(() => _server.StandardOutput.ReadLine());
            Assert.True(line.Wait(TimeSpan.FromSeconds(30)), name + " did not start");
            // If output closes before any line, ReadLine gives null, which becomes empty so the
            // assertion fails with the server's name.
            Assert.True((line.Result ?? "").StartsWith(name + " listening on"), name + ": " + line.Result);
        }

        public void Dispose()
        {
            if (_server != null)
            {
                // Kills only a running process. WaitForExit then makes sure it is gone before the
                // folder it may be serving is deleted below.
                if (!_server.HasExited) _server.Kill();
                _server.WaitForExit();
                _server.Dispose();
            }
            if (Directory.Exists(_temp)) Directory.Delete(_temp, true);
        }
    }
}
