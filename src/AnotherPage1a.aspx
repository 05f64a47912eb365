<%@ Page Title="AnotherPage1a" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.AnotherPage1a" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>AnotherPage1a</h2>
</asp:Content>
