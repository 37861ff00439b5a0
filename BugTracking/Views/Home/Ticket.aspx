<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BugTracking.Views.Home.Ticket" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>New ticket</h2>
    <%= Html.ValidationMessage("_FORM") %>
    <form id="form1" runat="server">
        <p>User: <%= Html.DropDownList("UserId") %> <%= Html.ValidationMessage("UserId") %></p>
        <p>Ticket type: <%= Html.DropDownList("TicketTypeId") %> <%= Html.ValidationMessage("TicketTypeId") %></p>
        <p>Comment: <%= Html.TextBox("Comment") %> <%= Html.ValidationMessage("Comment") %></p>
        <p>Granted to: <%= Html.TextBox("GrantedToDate") %> <%= Html.ValidationMessage("GrantedToDate") %></p>
        <input type="submit" value="Save" />
    </form>
</asp:Content>
