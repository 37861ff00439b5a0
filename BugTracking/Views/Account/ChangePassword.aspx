<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BugTracking.Views.Account.ChangePassword" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Change Password</h2>
    <p>New passwords need at least <%= Html.Encode(ViewData["PasswordLength"]) %> characters.</p>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <p>Current password: <%= Html.Password("currentPassword") %></p>
        <p>New password: <%= Html.Password("newPassword") %></p>
        <p>Confirm new password: <%= Html.Password("confirmPassword") %></p>
        <input type="submit" value="Change Password" />
    <% } %>
</asp:Content>
