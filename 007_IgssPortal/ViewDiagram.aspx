<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewDiagram" %>
<mobile:Form id="Form1" runat="server">
	<mobile:Label id="Label1" runat="server" Text="Diagram viewer on" />
	<mobile:Label id="Label2" runat="server" Text='<%# MyAddress %>' />
	<mobile:Command id="ButHome" runat="server" Text="Home" />
</mobile:Form>
