using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracking.Views.Account
{
    public partial class ChangePasswordSuccess : System.Web.Mvc.ViewPage
    {
    }
}
