<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewHistorian" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<%@ Register TagPrefix="uc1" TagName="DateTimeControl" Src="DateTimeControl.ascx" %>
<mobile:Form id="FormHistList" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:ObjectList id="ListHist" runat="server" DefaultCommand="Details" TableFields="EvtType;ObjName;Area;Value" />
	<mobile:Command id="ButOptions" runat="server" BreakAfter="False" />
	<mobile:Command id="ButNew" runat="server" BreakAfter="False" />
	<mobile:Command id="ButTagListQuick" runat="server" BreakAfter="False" />
	<mobile:Command id="ButHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormOptions" runat="server">
	<mobile:Label id="LblHistOptShow" runat="server" />
	<mobile:SelectionList id="ListOpt" runat="server" SelectType="CheckBox" />
	<uc1:DateTimeControl id="DateTimeStart" runat="server" />
	<uc1:DateTimeControl id="DateTimeEnd" runat="server" />
	<mobile:Command id="ButOptionsOK" runat="server" BreakAfter="False" />
	<mobile:Command id="ButHistOptNow" runat="server" BreakAfter="False" />
	<mobile:Command id="ButOptionsCancel" runat="server" />
</mobile:Form>
<mobile:Form id="FormDetails" runat="server">
	<mobile:Label id="LblDateText" runat="server" BreakAfter="False" /><mobile:Label id="LblDateInfo" runat="server" />
	<mobile:Label id="LblEvtTypeText" runat="server" BreakAfter="False" /><mobile:Label id="LblEvtTypeInfo" runat="server" />
	<mobile:Label id="LblObjText" runat="server" BreakAfter="False" /><mobile:Label id="LblObjInfo" runat="server" />
	<mobile:Label id="LblAreaText" runat="server" BreakAfter="False" /><mobile:Label id="LblAreaInfo" runat="server" />
	<mobile:Label id="LblValueText" runat="server" BreakAfter="False" /><mobile:Label id="LblValueInfo" runat="server" />
	<mobile:Label id="LblInfoText" runat="server" BreakAfter="False" /><mobile:Label id="LblInfoInfo" runat="server" />
	<mobile:Command id="ButClose" runat="server" />
</mobile:Form>
<mobile:Form id="FormBadDate" runat="server">
	<mobile:Label id="LblHistListBadDate" runat="server" />
	<mobile:Command id="ButHistListBadDate" runat="server" />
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
