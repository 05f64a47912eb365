<%@ Page Title="AnotherPage" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.AnotherPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>AnotherPage</h2>
</asp:Content>
