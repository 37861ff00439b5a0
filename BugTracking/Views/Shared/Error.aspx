<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BugTracking.Views.Shared.Error" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sorry, an error occurred while processing your request.</h2>
    <p><%= Html.Encode(Model.ControllerName + "/" + Model.ActionName + ": " + Model.Exception.Message) %></p>
</asp:Content>
