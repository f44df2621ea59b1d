<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.IgssPortalDefault" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<mobile:StyleSheet id="StyleSheetDefault" runat="server" />
<mobile:Form id="FormStart" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:Label id="LblUserCur" runat="server" />
	<mobile:List id="ListSelFeature" runat="server" DataTextField="ButText" DataValueField="NextPage" />
	<mobile:List id="ListQuickBut" runat="server" DataTextField="Text" DataValueField="Link" />
	<mobile:List id="ListLinks" runat="server" DataTextField="Text" DataValueField="Link" />
	<mobile:Command id="ButLogin" runat="server" />
	<mobile:Command id="ButConfig" runat="server" />
	<mobile:Command id="ButLogout" runat="server" />
</mobile:Form>
<mobile:Form id="FormLogin" runat="server">
	<mobile:Label id="LblTarget" runat="server" />
	<mobile:Label id="LblUser" runat="server" />
	<mobile:TextBox id="EditUser" runat="server" />
	<mobile:Label id="LblPwd" runat="server" />
	<mobile:TextBox id="EditPwd" runat="server" Password="True" />
	<mobile:Command id="ButLoginOK" runat="server" BreakAfter="False" />
	<mobile:Command id="ButLoginCancel" runat="server" />
</mobile:Form>
<mobile:Form id="FormLogout" runat="server">
	<mobile:Label id="LblLogoutMsg1" runat="server" />
	<mobile:Label id="LblLogoutMsg2" runat="server" />
	<mobile:Command id="ButLogoutHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormTooManyUsers" runat="server">
	<mobile:Label id="LblUserWarning1" runat="server" />
	<mobile:Label id="LblUserWarning2" runat="server" />
	<mobile:Command id="ButUserWarnHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormConfig" runat="server">
	<mobile:Label id="LblConfigHead" runat="server" />
	<mobile:Panel id="PanelSelMode" runat="server">
		<mobile:List id="ListConfigPage" runat="server" />
	</mobile:Panel>
	<mobile:Panel id="PanelConfigTags" runat="server">
		<mobile:Label id="LblConfCapTag" runat="server" />
		<mobile:Label id="LblConfMaxHistAlm" runat="server" />
		<mobile:TextBox id="EditConfMaxHistAlm" runat="server" Numeric="True" />
		<mobile:Label id="LblConfMaxHistHours" runat="server" />
		<mobile:TextBox id="EditConfMaxHistHours" runat="server" Numeric="True" />
		<mobile:SelectionList id="ListConfShowAlm" runat="server" SelectType="CheckBox" DataTextField="Text" DataValueField="Link" />
	</mobile:Panel>
	<mobile:Panel id="PanelConfigQuick" runat="server">
		<mobile:Label id="LblConfCapQuick" runat="server" />
		<mobile:SelectionList id="ListConfig" runat="server" SelectType="MultiSelectListBox" DataTextField="Text" DataValueField="Link" />
		<mobile:Command id="ButQuickNew" runat="server" BreakAfter="False" />
		<mobile:Command id="ButQuickDelete" runat="server" BreakAfter="False" />
		<mobile:Command id="ButQuickEdit" runat="server" />
	</mobile:Panel>
	<mobile:Command id="ButConfigOK" runat="server" BreakAfter="False" />
	<mobile:Command id="ButConfigCancel" runat="server" />
</mobile:Form>
<mobile:Form id="FormQuick" runat="server">
	<mobile:Label id="LblQuickType" runat="server" />
	<mobile:SelectionList id="SelQuickType" runat="server" />
	<mobile:Label id="LblQuickName" runat="server" />
	<mobile:TextBox id="EditQuickName" runat="server" />
	<mobile:Command id="ButOKQuick" runat="server" BreakAfter="False" />
	<mobile:Command id="ButCancelQuick" runat="server" />
</mobile:Form>
<mobile:Form id="FormQuickExists" runat="server">
	<mobile:Label id="LblQuickExist1" runat="server" BreakAfter="False" />
	<mobile:Label id="LabelQuickName" runat="server" BreakAfter="False" />
	<mobile:Label id="LblQuickExist2" runat="server" />
	<mobile:Command id="ButQuickExistYes" runat="server" BreakAfter="False" />
	<mobile:Command id="ButQuicExistNo" runat="server" />
</mobile:Form>
<mobile:Form id="FormEditQuickList" runat="server">
	<mobile:Label id="LblEditQuickListHead" runat="server" BreakAfter="False" />
	<mobile:Label id="LbldEditQuickListName" runat="server" />
	<mobile:SelectionList id="SelEditQuickList" runat="server" SelectType="MultiSelectListBox" />
	<mobile:Command id="ButEditQuickAdd" runat="server" BreakAfter="False" />
	<mobile:Command id="ButEditQuickDelete" runat="server" BreakAfter="False" />
	<mobile:Command id="ButEditQuickOK" runat="server" />
</mobile:Form>
