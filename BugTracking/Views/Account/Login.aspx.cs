using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracking.Views.Account
{
    public partial class Login : System.Web.Mvc.ViewPage
    {
    }
}
