using System;
using System.Web;

namespace BugTracking {
    public partial class _Default : System.Web.UI.Page {
        public void Page_Load(object sender, EventArgs e) {
            // Change the current path so that the Routing handler can correctly interpret
            // the request.
            HttpContext.Current.RewritePath(Request.ApplicationPath);
            // The request is handed to the MVC handler only after the rewrite, so routing sees the
            // application root.
            IHttpHandler httpHandler = new System.Web.Mvc.MvcHttpHandler();
            httpHandler.ProcessRequest(System.Web.HttpContext.Current);
        }
    }
}
