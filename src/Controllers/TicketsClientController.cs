using System.Web.Mvc;

namespace Helpdesk.Controllers
{
    [SignedIn]
    public class TicketsClientController : Controller
    {
        /// <summary>The client dashboard, with the update message that a settings page left for it.</summary>
        public ActionResult Dashboard()
        {
            ViewBag.UpdateMessage = TempData["UpdateMessage"];
            return View();
        }
    }
}
