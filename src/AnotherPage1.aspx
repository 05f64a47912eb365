<%@ Page Title="AnotherPage1" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.AnotherPage1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>AnotherPage1</h2>
</asp:Content>
