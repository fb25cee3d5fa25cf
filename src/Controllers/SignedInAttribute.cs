using System.Web.Mvc;
using System.Web.Routing;

namespace Helpdesk.Controllers
{
    /// <summary>Sends a request with no signed-in user in the session to Home/Login.</summary>
    public class SignedInAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (filterContext.HttpContext.Session["UserId"] == null)
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { controller = "Home", action = "Login" }));
        }
    }
}
