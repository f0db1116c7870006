<%@ Application Inherits="TELVENEX.MD.Web.MvcApplication" Language="C#" %>
