<%@ Application Language="C#" Inherits="Midania.Web.Global" %>
