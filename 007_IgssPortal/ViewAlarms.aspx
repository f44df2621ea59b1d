<%@ Page Language="C#" AutoEventWireup="false" Inherits="IgssPortal.ViewAlarms" %>
<%@ Register TagPrefix="uc1" TagName="PortalHeaderControl" Src="PortalHeaderControl.ascx" %>
<mobile:Form id="FormActiveAlarms" runat="server">
	<uc1:PortalHeaderControl id="PortalHeaderControl1" runat="server" />
	<mobile:ObjectList id="ListAlm" runat="server" DefaultCommand="Details" TableFields="Area;Prio;AlmTitle;StartTime;AckTime;EndTime" />
	<mobile:Command id="ButAlmRequery" runat="server" BreakAfter="False" />
	<mobile:Command id="ButALMHome" runat="server" />
</mobile:Form>
<mobile:Form id="FormDetails" runat="server">
	<mobile:Label id="LblAreaText" runat="server" BreakAfter="False" /><mobile:Label id="LblAreaInfo" runat="server" />
	<mobile:Label id="LblObjText" runat="server" BreakAfter="False" /><mobile:Label id="LblObjInfo" runat="server" />
	<mobile:Label id="LblAlmnoText" runat="server" BreakAfter="False" /><mobile:Label id="LblAlmnoInfo" runat="server" />
	<mobile:Label id="LblPrioText" runat="server" BreakAfter="False" /><mobile:Label id="LblPrioInfo" runat="server" />
	<mobile:Label id="LblTitleText" runat="server" BreakAfter="False" /><mobile:Label id="LblTitleInfo" runat="server" />
	<mobile:Label id="LblStartTimeText" runat="server" BreakAfter="False" /><mobile:Label id="LblStartTimeInfo" runat="server" />
	<mobile:Label id="LblAckTimeText" runat="server" BreakAfter="False" /><mobile:Label id="LblAckTimeInfo" runat="server" />
	<mobile:Label id="LblEndTimeText" runat="server" BreakAfter="False" /><mobile:Label id="LblEndTimeInfo" runat="server" />
	<mobile:Label id="LblWorstText" runat="server" BreakAfter="False" /><mobile:Label id="LblWorstInfo" runat="server" />
	<mobile:Label id="LblDrvidText" runat="server" BreakAfter="False" /><mobile:Label id="LblDrvidInfo" runat="server" />
	<mobile:Label id="LblNodeText" runat="server" BreakAfter="False" /><mobile:Label id="LblNodeInfo" runat="server" />
	<mobile:Label id="LblDescrText" runat="server" BreakAfter="False" /><mobile:Label id="LblDescrInfo" runat="server" />
	<mobile:Command id="ButAck" runat="server" BreakAfter="False" />
	<mobile:Command id="ButClose" runat="server" />
</mobile:Form>
