using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracking.Views.Shared
{
    public partial class Error : System.Web.Mvc.ViewPage<System.Web.Mvc.HandleErrorInfo>
    {
    }
}
