<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ErrMsg" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<mobile:Form id="Form1" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:Label id="LblErrHead" runat="server" />
	<mobile:Label id="LblErrMsg1" runat="server" />
	<mobile:Label id="LblErrMsg2" runat="server" />
	<mobile:Command id="ButErrHome" runat="server" />
</mobile:Form>
