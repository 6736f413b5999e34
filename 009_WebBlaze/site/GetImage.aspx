<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.GetImage" %>
<%-- Sends page "page" (0-based) of the image the viewer shows, or its markups (markups=1), or an <imagexml> error. --%>
