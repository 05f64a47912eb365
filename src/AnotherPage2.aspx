<%@ Page Title="AnotherPage2" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.AnotherPage2" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>AnotherPage2</h2>
</asp:Content>
