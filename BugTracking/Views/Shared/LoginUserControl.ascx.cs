using System.Web;

namespace BugTracking.Views.Shared
{
    public partial class LoginUserControl : System.Web.Mvc.ViewUserControl
    {
    }
}
