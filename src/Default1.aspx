<%@ Page Title="Default1" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.Default1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>Default1</h2>
</asp:Content>
