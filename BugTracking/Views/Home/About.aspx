<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BugTracking.Views.Home.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>A small bug tracker: open tickets for a user and a ticket type, kept by the BtService WCF service.</p>
</asp:Content>
