/*
 * Puts the static FormsAuthentication sign-in and sign-out calls behind an interface, so callers
 * use an instance.
 */
using System.Web.Security;

namespace BugTracking.Controllers
{
    public interface IFormsAuthentication
    {
        void SetAuthCookie(string userName, bool createPersistentCookie);
        void SignOut();
    }

    /// <summary>
    /// IFormsAuthentication over System.Web.Security.FormsAuthentication.
    /// </summary>
    public class FormsAuthenticationService : IFormsAuthentication
    {
        /// <summary>
        /// Passing true for createPersistentCookie keeps the cookie after the browser closes.
        /// </summary>
        public void SetAuthCookie(string userName, bool createPersistentCookie)
        {
            FormsAuthentication.SetAuthCookie(userName, createPersistentCookie);
        }

        public void SignOut()
        {
            FormsAuthentication.SignOut();
        }
    }
}
