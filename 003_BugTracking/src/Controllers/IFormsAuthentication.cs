using System.Web.Security;

namespace BugTracking.Controllers
{
    /// <summary>
    /// Wraps forms authentication calls behind an interface used by controllers.
    /// </summary>
    public interface IFormsAuthentication
    {
        void SetAuthCookie(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
