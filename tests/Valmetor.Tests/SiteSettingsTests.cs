using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Valmetor.Core.Utilities;
using Valmetor.WebSignIn;
using Valmetor.WebSignIn.Controllers;
using Xunit;

namespace Valmetor.Tests
{
    /// <summary>
    /// J17 DBConfig/Index and J18 CheckUpdate/Index. CheckUpdate runs against the update-server
    /// stand-in on the port of App.config's UpdateServiceUrl, serving a temp folder, over a temp site folder.
    /// </summary>
    public sealed class SiteSettingsTests : IDisposable
    {
        private const int Port = 5793; // App.config: UpdateServiceUrl
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "valmetor-update-" + Guid.NewGuid().ToString("N"));
        private Process _server;

        private string SiteDir { get { return Path.Combine(_temp, "site"); } }
        private string UpdateDir { get { return Path.Combine(_temp, "updates"); } }

        [Fact]
        public void DBConfigPostWithoutSqlServerFailsAndKeepsSettings()
        {
            // No SQL Server behind a loopback port that accepts and hangs up: the login fails at once
            // (a refused port is retried for the whole Connection Timeout=300 of the code).
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() => { try { while (true) listener.AcceptTcpClient().Close(); } catch (Exception) { } });
            try
            {
                using (var site = new TestSite())
                {
                    var settings = DirFile.GetRootPath("~/settings.txt");
                    var before = File.ReadAllText(settings);
                    var controller = site.Controller<DBConfigController>();
                    var server = "127.0.0.1," + ((IPEndPoint)listener.LocalEndpoint).Port;

                    var result = controller.Index(TestSite.Form("ServerName", server, "DatabaseName", "valmetor",
                        "UserName", "sa", "Password", "secret"));

                    Assert.IsType<ViewResult>(result);
                    var msg = (string)controller.ViewBag.Msg;
                    Assert.StartsWith("Config Database Fail!<br>", msg);
                    Assert.True(msg.Length > "Config Database Fail!<br>".Length, msg);
                    Assert.Equal(before, File.ReadAllText(settings));
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void CheckUpdateReplacesChangedFileThenHasNoUpdate()
        {
            WriteFile(SiteDir, "Views/Home/Index.cshtml", "<h1>old home</h1>");
            WriteFile(SiteDir, "Content/css/Site.css", "body { color: red; }");
            WriteFile(UpdateDir, "Index.cshtml", "<h1>new home</h1>");
            WriteFile(UpdateDir, "Site.css", "body { color: red; }");
            StartServer();

            var first = TestSite.Json(CheckUpdate());
            Assert.Equal("Update Complete", (string)first["Msg"]);
            Assert.True((bool)first["App"]);
            Assert.Equal("<h1>new home</h1>", File.ReadAllText(Path.Combine(SiteDir, "Views/Home/Index.cshtml")));
            Assert.Equal("body { color: red; }", File.ReadAllText(Path.Combine(SiteDir, "Content/css/Site.css")));

            var second = TestSite.Json(CheckUpdate());
            Assert.Equal("No Update", (string)second["Msg"]);
            Assert.False((bool)second["App"]);
        }

        private ActionResult CheckUpdate()
        {
            return TestSite.Initialize(new CheckUpdateController(), SiteDir).Index();
        }

        private static void WriteFile(string root, string relativePath, string content)
        {
            var path = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }

        private void StartServer()
        {
            // The solution builds the stand-in.
            var exe = Path.Combine(TestSite.RepoDir, "stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe");
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + UpdateDir + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var line = Task.Run(() => _server.StandardOutput.ReadLine());
            Assert.True(line.Wait(TimeSpan.FromSeconds(30)), "UpdateServer did not start");
            Assert.True((line.Result ?? "").StartsWith("UpdateServer listening on"), "UpdateServer: " + line.Result);
        }

        public void Dispose()
        {
            if (_server != null)
            {
                if (!_server.HasExited) _server.Kill();
                _server.WaitForExit();
                _server.Dispose();
            }
            if (Directory.Exists(_temp)) Directory.Delete(_temp, true);
        }
    }
}
