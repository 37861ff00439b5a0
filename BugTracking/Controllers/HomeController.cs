/*
 * Serves the home, about and ticket-entry pages, reading and saving tickets through a
 * BtServiceClient that is opened per call and disposed by a using block. Both the GET Ticket
 * action and the POST failure path call LoadSelectionLists to fill the two private lists. They
 * then wrap those lists in SelectLists under the "UserId" and "TicketTypeId" keys for the form's
 * dropdowns. A posted ticket is bound, validated and sent to the service, then the user is
 * redirected to Index; any exception redisplays the form with the bound ticket instead.
 */
using System.Web.Mvc;
using BugTracking.BtServiceRef;
using BtDataLayer;
using CommonLib;
using System.Web.Security;

namespace BugTracking.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        /// <summary>
        /// Null until LoadSelectionLists runs, so SelectLists must be built only after that call.
        /// </summary>
        private User[] _userList;
        private TicketType[] _ticketTypeList;

        public ActionResult Index()
        {
            ViewData["Title"] = "Home Page";
            ViewData["Message"] = "Welcome to ASP.NET MVC Bugtracker !";

            //Retrieve the tickets and populate them in the view.
            using (BtServiceClient btService = new BtServiceClient())
            {
                // GetTickets runs before View is built and before the proxy is disposed, so the
                // view gets the already-fetched array.
                return View(btService.GetTickets());
            }
        }

        public ActionResult About()
        {
            ViewData["Title"] = "About Page";

            return View();
        }

        [AcceptVerbs("GET")]
        public ActionResult Ticket()
        {
            LoadSelectionLists();
            SelectList userList = new SelectList(_userList, "UserId", "Username");
            ViewData["UserId"] = userList;
            SelectList ticketTypeList = new SelectList(_ticketTypeList, "TicketTypeId", "TicketTypeDescription");
            ViewData["TicketTypeId"] = ticketTypeList;

            return View();
        }

        [AcceptVerbs("POST")]
        public ActionResult Ticket(FormCollection p_form)
        {
            Ticket ticket = new Ticket();
            try
            {
                // Only these four properties are bound from the form; every other Ticket property
                // keeps its default.
                UpdateModel(ticket, new[] { "UserId", "TicketTypeId", "Comment", "GrantedToDate" });

                ticket.Validate();

                if (ticket.HasErrors)
                {
                    foreach (System.Collections.DictionaryEntry validationError in ticket.ValidationErrors)
                    {
                        ViewData.ModelState.AddModelError(validationError.Key.ToString(), validationError.Value.ToString());
                    }
                    // Jumps to the catch block to redisplay the form; the errors just added make
                    // ModelState invalid, so no "_FORM" message is added there.
                    throw new System.InvalidOperationException();
                }

                using (BtServiceClient btService = new BtServiceClient())
                {
                    Ticket[] tickets = { ticket };
                    // The boolean result and any array the service returns through ref are not
                    // read.
                    btService.PersistTickets(ref tickets);
                }
            }
            catch (System.Exception e)
            {
                // A failed save added no model error, so its message is shown on the form.
                if (ViewData.ModelState.IsValid)
                {
                    ViewData.ModelState.AddModelError("_FORM", e.Message);
                }
                this.LoadSelectionLists();

                // Need to re-populate the user/tickettype lists in the viewdata.
                SelectList userList = new SelectList(_userList, "UserId", "Username");
                ViewData["UserId"] = userList;
                SelectList ticketTypeList = new SelectList(_ticketTypeList, "TicketTypeId", "TicketTypeDescription");
                ViewData["TicketTypeId"] = ticketTypeList;

                return View(ticket);
            }

            // Reached only when validation passed and the save did not throw.
            return RedirectToAction("Index");
        }

        //Retrieve the necessary lookup lists from the BtService.
        private void LoadSelectionLists()
        {
            using (BtServiceClient proxy = new BtServiceClient())
            {
                _userList = proxy.GetUserList();
                _ticketTypeList = proxy.GetTicketTypeList();
            }
        }
    }
}
