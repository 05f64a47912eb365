<%@ Page Title="Log In" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>Log In</h2>
	<asp:Login ID="LoginUser" runat="server" />
	<asp:HyperLink ID="RegisterHyperLink" runat="server">Register</asp:HyperLink>
</asp:Content>
