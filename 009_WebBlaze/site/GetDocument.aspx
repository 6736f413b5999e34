<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.GetDocument" %>
<%-- Streams a native file: src=windoc (a document) or src=video with stream=1, filePath the file on the server. --%>
