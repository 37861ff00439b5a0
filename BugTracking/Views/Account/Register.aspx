<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BugTracking.Views.Account.Register" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Register</h2>
    <p>Passwords need at least <%= Html.Encode(ViewData["PasswordLength"]) %> characters.</p>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <p>Username: <%= Html.TextBox("username") %></p>
        <p>Email: <%= Html.TextBox("email") %></p>
        <p>Password: <%= Html.Password("password") %></p>
        <p>Confirm password: <%= Html.Password("confirmPassword") %></p>
        <input type="submit" value="Register" />
    <% } %>
</asp:Content>
