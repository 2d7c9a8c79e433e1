using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Autofac;
using Newtonsoft.Json.Linq;
using Valmetor.Data;
using Valmetor.WebSignIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valmetor.Tests
{
    /// <summary>
    /// The site as its start joins it, over a fresh SQLite database made from the shipped schema:
    /// the container of MvcApplication, one lifetime scope standing for one request.
    /// </summary>
    public sealed class TestSite : IDisposable
    {
        private static readonly IContainer Container = MvcApplication.BuildContainer();
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The repository's root: BaseDirectory is tests/Valmetor.Tests/bin/Debug/net48/.
        /// </summary>
        public static readonly string RepoDir = Path.GetFullPath(Path.Combine(BaseDir, "../../../../.."));

        public ILifetimeScope Scope { get; private set; }
        public string DatabasePath { get; private set; }

        public TestSite()
        {
            DatabasePath = Path.Combine(BaseDir, "test.db");
            SQLiteConnection.ClearAllPools();
            File.Delete(DatabasePath);
            using (var connection = new SQLiteConnection("Data Source=" + DatabasePath))
            {
                connection.Open();
                using (var command = new SQLiteCommand(File.ReadAllText(Path.Combine(BaseDir, "valmetor.sql")), connection))
                    command.ExecuteNonQuery();
            }
            File.WriteAllText(Path.Combine(BaseDir, "settings.txt"), ("Data Source=" + DatabasePath).EncryptBase64());
            NewRequest();
        }

        /// <summary>
        /// Ends the current request's scope and begins the next one, as the site does per request.
        /// </summary>
        public void NewRequest()
        {
            if (Scope != null)
                Scope.Dispose();
            var scope = Scope = Container.BeginLifetimeScope();
            DependencyResolver.SetResolver(t => scope.ResolveOptional(t), t => new object[0]);
        }

        public T Controller<T>(bool local = true) where T : Controller
        {
            return Initialize(Scope.Resolve<T>(), BaseDir, local);
        }

        /// <summary>
        /// Gives the controller a request as MVC does. The request is a stand-in: a real
        /// HttpContext would start System.Web's runtime, after which App.config is no longer read.
        /// Server.MapPath maps "~/x" and "/x" under siteRoot; the request comes from this machine
        /// unless local is false.
        /// </summary>
        public static T Initialize<T>(T controller, string siteRoot, bool local = true) where T : Controller
        {
            var initialize = typeof(Controller).GetMethod("Initialize", BindingFlags.Instance | BindingFlags.NonPublic);
            initialize.Invoke(controller, new object[] { new RequestContext(new FakeHttpContext(siteRoot, local), new RouteData()) });
            return controller;
        }

        private sealed class FakeHttpContext : HttpContextBase
        {
            private readonly FakeServer _server;
            private readonly FakeRequest _request;
            public FakeHttpContext(string root, bool local) { _server = new FakeServer(root); _request = new FakeRequest(local); }
            public override HttpServerUtilityBase Server { get { return _server; } }
            public override HttpRequestBase Request { get { return _request; } }
        }

        private sealed class FakeRequest : HttpRequestBase
        {
            private readonly bool _local;
            public FakeRequest(bool local) { _local = local; }
            public override bool IsLocal { get { return _local; } }
        }

        private sealed class FakeServer : HttpServerUtilityBase
        {
            private readonly string _root;
            public FakeServer(string root) { _root = root; }

            public override string MapPath(string path)
            {
                return Path.Combine(_root, path.TrimStart('~', '/').Replace('/', Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Runs SQL on the test database, for arranging rows and reading what an action wrote.
        /// </summary>
        public List<object[]> Sql(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var connection = new SQLiteConnection("Data Source=" + DatabasePath))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    for (var i = 0; i < args.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, args[i]);
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                }
            }
            return rows;
        }

        /// <summary>
        /// Saves rows through a context of their own, apart from the request's.
        /// </summary>
        public void Add(params object[] entities)
        {
            using (var context = new ValmetorDataContext())
            {
                foreach (var entity in entities)
                    context.Set(entity.GetType()).Add(entity);
                context.SaveChanges();
            }
        }

        public void Config(string key, string content, string site = "main", string lang = "vn")
        {
            Sql("INSERT INTO ellatra_config (\"Key\", Content, Site, Lang) VALUES (@p0, @p1, @p2, @p3)", key, content, site, lang);
        }

        public static FormCollection Form(params string[] pairs)
        {
            var form = new FormCollection();
            for (var i = 0; i < pairs.Length; i += 2)
                form.Add(pairs[i], pairs[i + 1]);
            return form;
        }

        /// <summary>
        /// The data of a JSON result as the browser receives it.
        /// </summary>
        public static JObject Json(ActionResult result)
        {
            return JObject.FromObject(((JsonResult)result).Data);
        }

        public void Dispose()
        {
            Scope.Dispose();
        }
    }
}
