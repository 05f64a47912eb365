<%@ Page Title="Default2" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.Default2" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>Default2</h2>
</asp:Content>
