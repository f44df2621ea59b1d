<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewTagsList" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<mobile:Form id="FormTagList" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:ObjectList id="ListTags" runat="server" DefaultCommand="Details" TableFields="Area;Value;time" />
	<mobile:Command id="ButTagListRefresh" runat="server" BreakAfter="False" />
	<mobile:Command id="ButTagListNew" runat="server" BreakAfter="False" />
	<mobile:Command id="ButTagListQuick" runat="server" BreakAfter="False" />
	<mobile:Command id="ButTagListHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormDetails" runat="server">
	<mobile:Label id="LblAreaText" runat="server" BreakAfter="False" /><mobile:Label id="LblAreaInfo" runat="server" />
	<mobile:Label id="LblObjText" runat="server" BreakAfter="False" /><mobile:Label id="LblObjInfo" runat="server" />
	<mobile:Label id="LblAtomText" runat="server" BreakAfter="False" /><mobile:Label id="LblAtomInfo" runat="server" />
	<mobile:Label id="LblValueText" runat="server" BreakAfter="False" /><mobile:Label id="LblValueInfo" runat="server" />
	<mobile:Label id="LblTimeText" runat="server" BreakAfter="False" /><mobile:Label id="LblTimeInfo" runat="server" />
	<mobile:Label id="LblDescText" runat="server" BreakAfter="False" /><mobile:Label id="LblDescInfo" runat="server" />
	<mobile:Label id="LblTypeInfo" runat="server" Visible="False" />
	<mobile:Label id="LblAtnoInfo" runat="server" Visible="False" />
	<mobile:Command id="ButEdit" runat="server" BreakAfter="False" />
	<mobile:Command id="ButClose" runat="server" />
</mobile:Form>
<mobile:Form id="FormTagEdit" runat="server">
	<mobile:Label id="LblObject" runat="server" />
	<mobile:TextBox id="EditValue" runat="server" />
	<mobile:SelectionList id="ComboTagCmd" runat="server" />
	<mobile:Command id="ButEditOK" runat="server" Text="OK" BreakAfter="False" />
	<mobile:Command id="ButEditCancel" runat="server" Text="Cancel" />
</mobile:Form>
<mobile:Form id="FormFailedUpdate" runat="server">
	<mobile:Label id="LblFailedUpdate1" runat="server" />
	<mobile:Label id="LblFailedUpdate2" runat="server" />
	<mobile:Command id="ButFailedUpdateOK" runat="server" />
</mobile:Form>
<mobile:Form id="FormQuick" runat="server">
	<mobile:Label id="LblQuick" runat="server" />
	<mobile:TextBox id="EditQuick" runat="server" />
	<mobile:Command id="ButOKQuick" runat="server" BreakAfter="False" />
	<mobile:Command id="ButCancelQuick" runat="server" />
</mobile:Form>
<mobile:Form id="FormAlmDetails" runat="server">
	<mobile:Label id="LblAlmTextArea" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoArea" runat="server" />
	<mobile:Label id="LblAlmTextObject" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoObject" runat="server" />
	<mobile:Label id="LblAlmTextAlmno" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoAlmno" runat="server" />
	<mobile:Label id="LblAlmTextBeg" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoBeg" runat="server" />
	<mobile:Label id="LblAlmTextAck" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoAck" runat="server" />
	<mobile:Label id="LblAlmTextEnd" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoEnd" runat="server" />
	<mobile:Label id="LblAlmTextWorst" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoWorst" runat="server" />
	<mobile:Label id="LblAlmTextDrv" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoDrv" runat="server" />
	<mobile:Label id="LblAlmTextNode" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmInfoNode" runat="server" />
	<mobile:Command id="ButAlmDetailsAck" runat="server" BreakAfter="False" />
	<mobile:Command id="ButAlmDetailsClose" runat="server" />
</mobile:Form>
<mobile:Form id="FormQuickExists" runat="server">
	<mobile:Label id="LblQuickExist1" runat="server" BreakAfter="False" />
	<mobile:Label id="LabelQuickName" runat="server" BreakAfter="False" />
	<mobile:Label id="LblQuickExist2" runat="server" />
	<mobile:Command id="ButQuickExistYes" runat="server" BreakAfter="False" />
	<mobile:Command id="ButQuicExistNo" runat="server" />
</mobile:Form>
