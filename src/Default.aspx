<%@ Page Title="Default" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>Default</h2>
</asp:Content>
