<%@ Control Language="C#" Inherits="BugTracking.Views.Shared.LoginUserControl" %>
<% if (Request.IsAuthenticated) { %>
    Welcome <b><%= Html.Encode(Page.User.Identity.Name) %></b>! [ <%= Html.ActionLink("Log Off", "Logout", "Account") %> ]
<% } else { %>
    [ <%= Html.ActionLink("Log On", "Login", "Account") %> ]
<% } %>
