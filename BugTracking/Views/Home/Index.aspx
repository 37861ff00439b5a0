<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BugTracking.Views.Home.Index" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(ViewData["Message"]) %></h2>
    <table>
        <tr><th>Id</th><th>User</th><th>Ticket type</th><th>Comment</th><th>Granted to</th></tr>
        <% foreach (var ticket in Model) { %>
        <tr>
            <td><%= ticket.TicketId %></td>
            <td><%= Html.Encode(ticket.User.Username) %></td>
            <td><%= Html.Encode(ticket.TicketType.TicketTypeDescription) %></td>
            <td><%= Html.Encode(ticket.Comment) %></td>
            <td><%= string.Format("{0:d}", ticket.GrantedToDate) %></td>
        </tr>
        <% } %>
    </table>
</asp:Content>
