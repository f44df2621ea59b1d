<%@ Control Language="C#" AutoEventWireup="false" Inherits="IgssPortal.DateTimeControl" %>
<mobile:Panel id="PanelDateTimeControl" runat="server">
	<mobile:Label id="LblDateCaption" runat="server" BreakAfter="False" />
	<mobile:TextBox id="EditYear" runat="server" Numeric="True" Size="4" BreakAfter="False" />
	<mobile:TextBox id="EditMonth" runat="server" Numeric="True" Size="2" BreakAfter="False" />
	<mobile:TextBox id="EditDay" runat="server" Numeric="True" Size="2" BreakAfter="False" />
	<mobile:TextBox id="EditDate" runat="server" Numeric="True" Size="8" BreakAfter="False" />
	<mobile:Command id="ButBrowse" runat="server" />
	<mobile:Label id="LblTimeCaption" runat="server" BreakAfter="False" />
	<mobile:TextBox id="EditHour" runat="server" Numeric="True" Size="2" BreakAfter="False" />
	<mobile:TextBox id="EditMinute" runat="server" Numeric="True" Size="2" BreakAfter="False" />
	<mobile:TextBox id="EditSecond" runat="server" Numeric="True" Size="2" BreakAfter="False" />
	<mobile:TextBox id="EditTime" runat="server" Numeric="True" Size="6" />
</mobile:Panel>
<mobile:Panel id="PanelDateTimeControlBrowse" runat="server" Visible="False">
	<mobile:Calendar id="Calendar1" runat="server" />
	<mobile:Command id="ButOK" runat="server" />
</mobile:Panel>
