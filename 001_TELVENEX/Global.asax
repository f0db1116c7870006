<%@ Application Inherits="TELVENEX.PLP.Web.MvcApplication" Language="C#" %>
