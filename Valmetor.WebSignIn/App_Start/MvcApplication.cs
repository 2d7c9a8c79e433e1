using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Autofac;
using Valmetor.Core.Data;
using Valmetor.Data;
using Valmetor.Repositories.Configs;
using Valmetor.Services.Configs;

namespace Valmetor.WebSignIn
{
    /// <summary>
    /// The start of the site: the default route and the container the controllers are built from.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            DependencyResolver.SetResolver(new RequestScopeResolver(BuildContainer()));
        }

        protected void Application_EndRequest()
        {
            RequestScopeResolver.EndRequest(Context);
        }

        /// <summary>
        /// One database factory, unit of work, repository and service of each kind per lifetime
        /// scope, so everything a request saves goes through one data context.
        /// </summary>
        public static IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterType<DatabaseFactory>().As<IDatabaseFactory>().InstancePerLifetimeScope();
            builder.RegisterType<UnitOfWork>().As<IUnitOfWork>().InstancePerLifetimeScope();
            builder.RegisterAssemblyTypes(typeof(ConfigRepository).Assembly, typeof(ConfigService).Assembly)
                .Where(t => t.Name.EndsWith("Repository") || t.Name.EndsWith("Service"))
                .AsImplementedInterfaces().InstancePerLifetimeScope();
            builder.RegisterAssemblyTypes(typeof(MvcApplication).Assembly)
                .Where(t => typeof(IController).IsAssignableFrom(t)).InstancePerLifetimeScope();
            return builder.Build();
        }
    }

    /// <summary>
    /// Resolves from a lifetime scope kept in the request's items and disposed at its end.
    /// </summary>
    public class RequestScopeResolver : IDependencyResolver
    {
        private static readonly object ScopeKey = new object();
        private readonly IContainer _container;

        public RequestScopeResolver(IContainer container)
        {
            _container = container;
        }

        private ILifetimeScope Scope
        {
            get
            {
                var items = HttpContext.Current.Items;
                var scope = (ILifetimeScope)items[ScopeKey];
                if (scope == null)
                    items[ScopeKey] = scope = _container.BeginLifetimeScope();
                return scope;
            }
        }

        public object GetService(Type serviceType)
        {
            return Scope.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return ((IEnumerable<object>)Scope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType))).ToList();
        }

        public static void EndRequest(HttpContext context)
        {
            var scope = (ILifetimeScope)context.Items[ScopeKey];
            if (scope != null)
                scope.Dispose();
        }
    }
}
