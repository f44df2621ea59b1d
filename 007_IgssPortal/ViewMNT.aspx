<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewMNT" %>
<mobile:Form id="Form1" runat="server">
	<mobile:Label id="Label1" runat="server" />
	<mobile:Label id="Label2" runat="server" />
	<mobile:Command id="ButHome" runat="server" Text="Home" />
</mobile:Form>
