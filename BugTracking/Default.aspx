<%@ Page Language="C#" Inherits="BugTracking._Default" %>
