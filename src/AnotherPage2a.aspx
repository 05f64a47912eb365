<%@ Page Title="AnotherPage2a" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.AnotherPage2a" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>AnotherPage2a</h2>
</asp:Content>
