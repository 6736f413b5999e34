<%@ Control Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.NumericUpDownControl" %>
<!-- a number with up and down arrows (the arrows are the client script's) -->
<span class="numericUpDown"><input type="text" id="txtBoxField" runat="server" size="3" maxlength="3" /><img id="imgBtnUp" runat="server" src="images/spinUp.gif" alt="up" /><img id="imgBtnDown" runat="server" src="images/spinDown.gif" alt="down" /></span>
