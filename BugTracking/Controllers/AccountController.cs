/*
 * Handles the account pages: registration, log on, log off and password change. The MVC membership
 * provider does the user checks, and forms authentication sets or clears the login cookie. Each
 * POST action first records input errors in ModelState. It calls the provider only if those checks
 * pass. On failure it calls the matching GET action, which re-renders the same view with the
 * accumulated errors.
 */
using System;
using System.Web.Mvc;
using System.Web.Security;

namespace BugTracking.Controllers
{
    /// <summary>
    /// Registers, logs on and off and changes passwords; users are kept by Membership.Provider.
    /// </summary>
    [HandleError]
    public class AccountController : Controller
    {
        private readonly IFormsAuthentication _formsAuth;
        private readonly MembershipProvider _provider;

        /// <summary>
        /// MVC's default controller factory needs a parameterless constructor. This one binds the
        /// controller to the forms authentication service and the configured provider.
        /// </summary>
        public AccountController()
        {
            _formsAuth = new FormsAuthenticationService();
            _provider = Membership.Provider;
        }

        [AcceptVerbs("GET")]
        public ActionResult Login()
        {
            ViewData["Title"] = "Login";

            return View();
        }

        [AcceptVerbs("POST")]
        public ActionResult Login(string username, string password, bool rememberMe, string returnUrl)
        {
            // The empty-field checks run first. This way the provider is asked to validate
            // credentials only when both values are present.
            if (String.IsNullOrEmpty(username))
            {
                ModelState.AddModelError("username", "You must specify a username.");
            }
            if (String.IsNullOrEmpty(password))
            {
                ModelState.AddModelError("password", "You must specify a password.");
            }
            if (ModelState.IsValid && !_provider.ValidateUser(username, password))
            {
                // The "_FORM" key holds errors that belong to the whole form rather than to one
                // field.
                ModelState.AddModelError("_FORM", "The username or password provided is incorrect.");
            }
            if (!ModelState.IsValid)
            {
                // Calling the GET action sets the title again and returns the view. ModelState
                // still holds the errors, so the view shows them.
                return Login();
            }

            _formsAuth.SetAuthCookie(username, rememberMe);
            // A non-empty returnUrl sends the user back to the page that asked for the login.
            // Otherwise the user goes to the home page.
            if (!String.IsNullOrEmpty(returnUrl))
            {
                return Redirect(returnUrl);
            }
            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// No verb filter is applied, so a plain GET logs the user off.
        /// </summary>
        public ActionResult Logout()
        {
            _formsAuth.SignOut();

            return RedirectToAction("Index", "Home");
        }

        [AcceptVerbs("GET")]
        public ActionResult Register()
        {
            ViewData["Title"] = "Register";
            // The view receives the provider's minimum length so it can tell the user what is
            // required.
            ViewData["PasswordLength"] = _provider.MinRequiredPasswordLength;

            return View();
        }

        [AcceptVerbs("POST")]
        public ActionResult Register(string username, string email, string password, string confirmPassword)
        {
            if (String.IsNullOrEmpty(username))
            {
                ModelState.AddModelError("username", "You must specify a username.");
            }
            if (String.IsNullOrEmpty(email))
            {
                ModelState.AddModelError("email", "You must specify an email address.");
            }
            // ValidatePassword reports only through ModelState, which is why IsValid is checked
            // after it.
            ValidatePassword("password", password, confirmPassword);

            if (ModelState.IsValid)
            {
                MembershipCreateStatus createStatus;
                // Passes no password question, answer or provider key, and creates the account
                // already approved. The result comes back in createStatus.
                _provider.CreateUser(username, password, email, null, null, true, null, out createStatus);
                if (createStatus == MembershipCreateStatus.Success)
                {
                    // A successful registration logs the new user on right away with a session
                    // cookie.
                    _formsAuth.SetAuthCookie(username, false);
                    return RedirectToAction("Index", "Home");
                }
                // A duplicate name gets its own message. Any other failure shows the status by its
                // enum name, for example "The user could not be created: InvalidEmail."
                ModelState.AddModelError("_FORM", createStatus == MembershipCreateStatus.DuplicateUserName
                    ? "That username is already taken. Please choose another."
                    : "The user could not be created: " + createStatus + ".");
            }

            return Register();
        }

        /// <summary>
        /// Anonymous users are redirected to the login page instead of reaching this action.
        /// </summary>
        [Authorize]
        [AcceptVerbs("GET")]
        public ActionResult ChangePassword()
        {
            ViewData["Title"] = "Change Password";
            ViewData["PasswordLength"] = _provider.MinRequiredPasswordLength;

            return View();
        }

        [Authorize]
        [AcceptVerbs("POST")]
        public ActionResult ChangePassword(string currentPassword, string newPassword, string confirmPassword)
        {
            if (String.IsNullOrEmpty(currentPassword))
            {
                ModelState.AddModelError("currentPassword", "You must specify a current password.");
            }
            ValidatePassword("newPassword", newPassword, confirmPassword);

            if (ModelState.IsValid)
            {
                // The name comes from the login cookie. The provider returns false when the
                // current password is wrong or the new one is rejected.
                if (_provider.ChangePassword(User.Identity.Name, currentPassword, newPassword))
                {
                    return RedirectToAction("ChangePasswordSuccess");
                }
                ModelState.AddModelError("_FORM", "The current password is incorrect or the new password is invalid.");
            }

            return ChangePassword();
        }

        public ActionResult ChangePasswordSuccess()
        {
            ViewData["Title"] = "Change Password";

            return View();
        }

        // The provider does not enforce its minimum length itself, so it is checked here.
        private void ValidatePassword(string key, string password, string confirmPassword)
        {
            // Length is checked first, and a mismatch is reported only for long enough passwords.
            // With a minimum of 6, "abc" gets the length error under the given key. "abcdef"
            // against "abcdeg" gets the mismatch error under "_FORM".
            if (password == null || password.Length < _provider.MinRequiredPasswordLength)
            {
                ModelState.AddModelError(key, String.Format("You must specify a password of {0} or more characters.", _provider.MinRequiredPasswordLength));
            }
            else if (password != confirmPassword)
            {
                ModelState.AddModelError("_FORM", "The new password and confirmation password do not match.");
            }
        }
    }
}
