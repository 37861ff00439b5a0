using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracking.Views.Shared
{
    public partial class Site : System.Web.Mvc.ViewMasterPage
    {
    }
}
