<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.SelectTags" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<%@ Register TagPrefix="uc1" TagName="DelimiterControl" Src="DelimiterControl.ascx" %>
<mobile:Form id="FormHTMLentry" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:Label id="LblOpenBy" runat="server" />
	<mobile:Panel id="PanelSelMode" runat="server">
		<mobile:List id="ListOpenBy" runat="server" />
	</mobile:Panel>
	<uc1:DelimiterControl id="DelimiterControl1" runat="server" />
	<mobile:Panel id="PanelByName" runat="server">
		<mobile:Label id="LblTagSelByName" runat="server" />
		<mobile:Label id="LblArea" runat="server" />
		<mobile:SelectionList id="ComboArea" runat="server" />
		<mobile:Label id="LblObject" runat="server" />
		<mobile:TextBox id="EditObjName" runat="server" Text="*" />
		<mobile:Command id="ButOKbyName" runat="server" BreakAfter="False" />
		<mobile:Command id="ButAddListByName" runat="server" />
	</mobile:Panel>
	<mobile:Panel id="PanelByGroup" runat="server">
		<mobile:Label id="LblTagSelByGroup" runat="server" />
		<mobile:Label id="LblGroup" runat="server" />
		<mobile:SelectionList id="ComboGrp" runat="server" />
		<mobile:Command id="ButOKbyGroup" runat="server" />
	</mobile:Panel>
	<mobile:Panel id="PanelByDiagram" runat="server">
		<mobile:Label id="LblTagSelByDiagram" runat="server" />
		<mobile:Label id="LblDiagram" runat="server" />
		<mobile:SelectionList id="ComboDiagram" runat="server" />
		<mobile:Command id="ButOKbyDiagram" runat="server" />
	</mobile:Panel>
	<mobile:Panel id="PanelByRepFmt" runat="server">
		<mobile:Label id="LblTagSelByRepFmt" runat="server" />
		<mobile:Label id="LblRepFmt" runat="server" />
		<mobile:SelectionList id="ComboRepFmt" runat="server" />
		<mobile:Command id="ButOKbyRepFmt" runat="server" />
	</mobile:Panel>
	<mobile:Panel id="PanelByUserList" runat="server">
		<mobile:Label id="LblTagSelByUserList" runat="server" />
		<mobile:SelectionList id="ListUserList" runat="server" SelectType="MultiSelectListBox" Rows="10" />
		<mobile:List id="ListUserListAction" runat="server" />
	</mobile:Panel>
	<mobile:Panel id="PanelByGraph" runat="server" Visible="False">
		<mobile:Label id="LblTagSelByNameGraph" runat="server" />
		<mobile:Label id="LblAreaGraph" runat="server" />
		<mobile:SelectionList id="comboAreaGraph" runat="server" />
		<mobile:Label id="LblObjectGraph" runat="server" />
		<mobile:TextBox id="EditObjNameGraph" runat="server" Text="*" />
		<mobile:Command id="ButOKbyGraph" runat="server" />
	</mobile:Panel>
	<mobile:Command id="ButHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormDiagramSelect" runat="server">
	<mobile:Label id="LblDiagramWap" runat="server" />
	<mobile:List id="ListDiagramWap" runat="server" />
	<mobile:Command id="ButClosebyDiagramWap" runat="server" />
</mobile:Form>
<mobile:Form id="FormGroupSelect" runat="server">
	<mobile:Label id="LblGroupWap" runat="server" />
	<mobile:List id="ListGroupWap" runat="server" />
	<mobile:Command id="ButClosebyGroupWap" runat="server" />
</mobile:Form>
<mobile:Form id="FormWarnLongList" runat="server">
	<mobile:Label id="LblWarnLongList" runat="server" />
	<mobile:Command id="ButOKWarnLongList" runat="server" />
</mobile:Form>
