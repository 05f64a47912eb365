<%@ Page Title="About" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>About</h2>
</asp:Content>
