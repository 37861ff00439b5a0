<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BugTracking.Views.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log On</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <p>Username: <%= Html.TextBox("username") %></p>
        <p>Password: <%= Html.Password("password") %></p>
        <p><%= Html.CheckBox("rememberMe") %> Remember me</p>
        <input type="submit" value="Log On" />
    <% } %>
    <p><%= Html.ActionLink("Register", "Register") %> if you don't have an account.</p>
</asp:Content>
