using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracking.Views.Home
{
    public partial class Index : System.Web.Mvc.ViewPage<System.Collections.Generic.IEnumerable<BtDataLayer.Ticket>>
    {
    }
}
