<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewMRE" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<%@ Register TagPrefix="uc1" TagName="DateTimeControl" Src="DateTimeControl.ascx" %>
<mobile:Form id="FormMRElist" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:ObjectList id="ListData" runat="server" DefaultCommand="Edit" TableFields="RedStr;Time;ValStr;QualityStr" />
	<mobile:Command id="ButOptions" runat="server" BreakAfter="False" />
	<mobile:Command id="ButNew" runat="server" BreakAfter="False" />
	<mobile:Command id="ButTagListQuick" runat="server" BreakAfter="False" />
	<mobile:Command id="ButHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormOptions" runat="server">
	<mobile:Label id="LblMREoptCaption" runat="server" />
	<mobile:Label id="LblMREoptType" runat="server" />
	<mobile:SelectionList id="ListSelHDM" runat="server" />
	<uc1:DateTimeControl id="DateTimeStart" runat="server" />
	<mobile:Label id="LblMREoptStart" runat="server" />
	<mobile:TextBox id="EditStartLine" runat="server" Numeric="True" />
	<mobile:Label id="LblMREoptEnd" runat="server" />
	<mobile:TextBox id="EditEndLine" runat="server" Numeric="True" />
	<mobile:Label id="LblMREoptOrder" runat="server" />
	<mobile:SelectionList id="ComboSortOrder" runat="server" />
	<mobile:Command id="ButOK" runat="server" Text="OK" />
</mobile:Form>
<mobile:Form id="FormEdit" runat="server">
	<mobile:Label id="LblEdit1" runat="server" />
	<mobile:Label id="LblEdit2" runat="server" />
	<mobile:TextBox id="EditValue" runat="server" Numeric="True" />
	<mobile:Label id="LblEditHidRepIx" runat="server" Visible="False" />
	<mobile:List id="ListEditCmd" runat="server" />
</mobile:Form>
<mobile:Form id="FormQuick" runat="server">
	<mobile:Label id="LblQuick" runat="server" />
	<mobile:TextBox id="EditQuick" runat="server" />
	<mobile:SelectionList id="ListQuickOption" runat="server" SelectType="CheckBox" />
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
