<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewGraph" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<%@ Register TagPrefix="uc1" TagName="DateTimeControl" Src="DateTimeControl.ascx" %>
<mobile:Form id="Form1" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:ObjectList id="ListTags" runat="server" DefaultCommand="Graph" LabelField="Ename" TableFields="Area;Descr" />
	<mobile:Command id="ButHome" runat="server" />
</mobile:Form>
<mobile:Form id="DefineForm" runat="server">
	<uc1:DateTimeControl id="DateTimeStart" runat="server" />
	<mobile:Label id="GraphPeriodLabel" runat="server" />
	<mobile:SelectionList id="PeriodList" runat="server" />
	<mobile:TextBox id="TextBox1" runat="server" Numeric="True" Text="1" />
	<mobile:Command id="MakeGraph" runat="server" BreakAfter="False" />
	<mobile:Command id="ButHome2" runat="server" />
</mobile:Form>
<mobile:Form id="DisplayForm" runat="server">
	<mobile:Image id="OutputImage" runat="server" />
	<mobile:Command id="UpdateButton" runat="server" BreakAfter="False" />
	<mobile:Command id="editParamBut" runat="server" BreakAfter="False" />
	<mobile:Command id="listGraphsBut" runat="server" BreakAfter="False" />
	<mobile:Command id="ButHome3" runat="server" />
</mobile:Form>
<mobile:Form id="FormWarnBrowser" runat="server">
	<mobile:Label id="LblRepWarnBrowser" runat="server" />
	<mobile:Command id="ButRepWarHome" runat="server" />
</mobile:Form>
<mobile:Form id="LogoutForm" runat="server">
	<mobile:Label id="LabelLogout" runat="server" />
	<mobile:Command id="ButLogoutHome" runat="server" />
</mobile:Form>
