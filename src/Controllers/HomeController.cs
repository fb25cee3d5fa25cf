/*
 * Signs users in and out and changes their passwords. A successful Login POST puts the user's id,
 * name and rows-per-page into the session, where the SignedIn filter and the other controllers
 * read them. Both successful POSTs redirect to the client dashboard.
 */
using System.Web.Mvc;
using Helpdesk.Models;

namespace Helpdesk.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>The sign-in form; it ends any session, so the dashboard's Logout link points here.</summary>
        public ActionResult Login()
        {
            // Clear empties the session at once, and Abandon ends it after this request, so the
            // next visit starts a new session.
            Session.Clear();
            Session.Abandon();
            return View();
        }

        [HttpPost]
        public ActionResult Login(string UserName, string Password)
        {
            // [0] is the first result set: the rows whose name and password both match, which may
            // be none.
            var users = Db.Query("SELECT id, user_name, pagination FROM users WHERE user_name = @name AND password = @password",
                "@name", UserName, "@password", Password)[0];
            if (users.Count == 0)
            {
                ViewBag.Message = "Invalid user name or password";
                return View();
            }
            Session["UserId"] = users[0]["id"];
            Session["UserName"] = users[0]["user_name"];
            Session["Pagination"] = users[0]["pagination"];
            return RedirectToAction("Dashboard", "TicketsClient");
        }

        [SignedIn]
        public ActionResult ChangePassword()
        {
            return View();
        }

        [SignedIn, HttpPost]
        public ActionResult ChangePassword(string CurrentPassword, string NewPassword, string ConfirmPassword)
        {
            // The UPDATE matches a row only when the current password is right, so a changed-row
            // count of 0 serves as the password check.
            if (NewPassword != ConfirmPassword)
                ViewBag.Message = "The new password and its confirmation differ";
            else if (Db.Execute("UPDATE users SET password = @new WHERE id = @id AND password = @current",
                "@new", NewPassword, "@id", Session["UserId"], "@current", CurrentPassword) == 0)
                ViewBag.Message = "The current password is wrong";
            else
            {
                // TempData survives the redirect, and Dashboard copies it into
                // ViewBag.UpdateMessage.
                TempData["UpdateMessage"] = "Password changed successfully";
                return RedirectToAction("Dashboard", "TicketsClient");
            }
            return View();
        }
    }
}
