<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewReport" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<%@ Register TagPrefix="uc1" TagName="DateTimeControl" Src="DateTimeControl.ascx" %>
<mobile:Form id="FormViewReport" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:List id="ListSelType" runat="server" />
	<mobile:Panel id="PanelDmyRep" runat="server">
		<mobile:Label id="LblDMY" runat="server" />
		<uc1:DateTimeControl id="DateTimeDMY" runat="server" />
		<mobile:Label id="LblDMYtype" runat="server" />
		<mobile:SelectionList id="ListDMYtype" runat="server" />
		<mobile:Label id="LblDMYoptions" runat="server" />
		<mobile:SelectionList id="ListDMYoptions" runat="server" SelectType="CheckBox" />
	</mobile:Panel>
	<mobile:Panel id="PanelActRep" runat="server">
		<mobile:Label id="LblACT" runat="server" />
		<mobile:Label id="LblACTarea" runat="server" />
		<mobile:SelectionList id="ListACTarea" runat="server" />
		<mobile:Label id="LblACToptions" runat="server" />
		<mobile:SelectionList id="ListACToptions" runat="server" SelectType="CheckBox" />
	</mobile:Panel>
	<mobile:Panel id="PanelAstRep" runat="server">
		<mobile:Label id="LblAST" runat="server" />
		<mobile:List id="ListASTmode" runat="server" />
		<mobile:Label id="LblASTmode" runat="server" />
		<uc1:DateTimeControl id="DateTimeASTstart" runat="server" />
		<uc1:DateTimeControl id="DateTimeASTend" runat="server" />
		<mobile:Label id="LblASTarea" runat="server" />
		<mobile:SelectionList id="ListASTarea" runat="server" />
		<mobile:Label id="LblASToptions" runat="server" />
		<mobile:SelectionList id="ListASToptions" runat="server" SelectType="CheckBox" />
	</mobile:Panel>
	<mobile:Label id="LblRepFmt" runat="server" />
	<mobile:SelectionList id="ComboRepFmt" runat="server" />
	<mobile:Command id="ButShowReport" runat="server" BreakAfter="False" />
	<mobile:Command id="ButHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormWarnBrowser" runat="server">
	<mobile:Label id="LblRepWarnBrowser" runat="server" />
	<mobile:Command id="ButRepWarHome" runat="server" />
</mobile:Form>
