/*
 * Returns as JSON the tickets linked either to one user or to any user in a group. tickettype
 * chooses whether the link is the assignee or the requester column.
 */
using System.Web.Mvc;
using Helpdesk.Models;

namespace Helpdesk.Controllers
{
    /// <summary>[tickets] of one user or of a whole group; tickettype 1: assigned to, 2: requested by.</summary>
    [SignedIn]
    public class TicketsAdminController : Controller
    {
        public ActionResult AllTickets_myview(string id, int user_id, int tickettype)
        {
            return Json(Db.Query(Db.Tickets + UserColumn(tickettype) + " = @user;", "@user", user_id), JsonRequestBehavior.AllowGet);
        }

        public ActionResult AllTicketsgroup_myview(string id, int group_id, int tickettype)
        {
            return Json(Db.Query(Db.Tickets + UserColumn(tickettype) + " IN (SELECT id FROM users WHERE group_id = @group);",
                "@group", group_id), JsonRequestBehavior.AllowGet);
        }

        private static string UserColumn(int tickettype)
        {
            // Any tickettype other than 1, not only 2, selects the requester column.
            return tickettype == 1 ? "t.assignee_id" : "t.requester_id";
        }
    }
}
