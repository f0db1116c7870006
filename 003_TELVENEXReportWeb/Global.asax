<%@ Application Inherits="TELVENEX.Report.Web.MvcApplication" Language="C#" %>
