using System.Web.Mvc;
using Helpdesk.Models;

namespace Helpdesk.Controllers
{
    [SignedIn]
    public class TicketsController : Controller
    {
        /// <summary>
        /// The dashboard's lists: [0] tickets assigned to the user, [1] their status counts, [2] the status
        /// counts of [3], the tickets that the user requested, [4] the status counts of [5], the tickets of
        /// the user's group, and [6] [{isGroupHead}].
        /// </summary>
        public ActionResult AllTickets()
        {
            const string group = "t.group_id = (SELECT group_id FROM users WHERE id = @user)";
            var sql = Db.Tickets + "t.assignee_id = @user;" + string.Format(Db.StatusCounts, "t.assignee_id = @user")
                + string.Format(Db.StatusCounts, "t.requester_id = @user") + Db.Tickets + "t.requester_id = @user;"
                + string.Format(Db.StatusCounts, group) + Db.Tickets + group + ";"
                + "SELECT is_head AS isGroupHead FROM users WHERE id = @user;";
            return Json(Db.Query(sql, "@user", Session["UserId"]), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// [matching tickets, their status counts]: the subject contains the text or the id is the text, among
        /// the user's own tickets, or also the group's when searchLevel is 1 and the user is its head.
        /// </summary>
        public ActionResult AdvSearch(string search, string searchLevel)
        {
            const string where = "(t.requester_id = @user OR t.assignee_id = @user OR (@level = '1' AND t.group_id ="
                + " (SELECT group_id FROM users WHERE id = @user AND is_head = 1)))"
                + " AND (t.subject LIKE '%' || @search || '%' OR CAST(t.id AS TEXT) = @search)";
            return Json(Db.Query(Db.Tickets + where + ";" + string.Format(Db.StatusCounts, where),
                "@user", Session["UserId"], "@level", searchLevel, "@search", search), JsonRequestBehavior.AllowGet);
        }

        /// <summary>The rows-per-page form; its view reads Session["Pagination"].</summary>
        public ActionResult UserSettings()
        {
            return View();
        }

        [HttpPost]
        public ActionResult UserSettings(int Pagination)
        {
            Db.Execute("UPDATE users SET pagination = @pagination WHERE id = @user", "@pagination", Pagination, "@user", Session["UserId"]);
            Session["Pagination"] = Pagination;
            TempData["UpdateMessage"] = "Pagination updated successfully";
            return RedirectToAction("Dashboard", "TicketsClient");
        }
    }
}
