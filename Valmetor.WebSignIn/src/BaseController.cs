/*
 * Base MVC controller that fetches the config service at initialization, exposes a configured
 * price and turns off async execution.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Valmetor.WebSignIn.Controllers
{
    /// <summary>
    /// Controller tạo dữ liệu và các phương thức có sẵn để các phương khác sử dụng
    /// </summary>
    public class BaseController : Controller
    {
        #region Constructor
        private Services.Configs.IConfigService _configService;
        protected override void Initialize(RequestContext requestContext)
        {
            // Set here, before the base call, so VirtualPrice works in actions; reading it before
            // Initialize would dereference null.
            _configService = DependencyResolver.Current.GetService<Services.Configs.IConfigService>();
            base.Initialize(requestContext);
        }

        public decimal VirtualPrice
        {
            get
            {
                // Looked up again on every read.
                return _configService.GetContent("virtual_price", "main", "vn").ToDecimal();
            }
        }

        protected override void ExecuteCore()
        {
            base.ExecuteCore();
        }
        protected override bool DisableAsyncSupport
        {
            // True makes MVC run this controller on the synchronous execution path.
            get { return true; }
        }


        #endregion
    }
}
