<%@ Page Title="Main" Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" Inherits="IG14TestControls.Main" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
	<h2>Main</h2>
</asp:Content>
