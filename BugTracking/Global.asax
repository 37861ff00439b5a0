<%@ Application Inherits="BugTracking.MvcApplication" Language="C#" %>
