using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracking.Views.Home
{
    public partial class About : System.Web.Mvc.ViewPage
    {
    }
}
