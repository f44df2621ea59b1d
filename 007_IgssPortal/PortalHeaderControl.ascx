<%@ Control Language="C#" AutoEventWireup="false" Inherits="IgssPortal.PortalHeaderControl" %>
<mobile:Panel id="Panel1" runat="server">
	<mobile:DeviceSpecific id="DeviceSpecific1" runat="server">
		<Choice Filter="isHTML32">
			<ContentTemplate>
				<h2><mobile:Label id="Label3" runat="server" /></h2>
				<h3><mobile:Label id="Label2" runat="server" /></h3>
			</ContentTemplate>
		</Choice>
		<Choice>
			<ContentTemplate>
				<mobile:Label id="Label3" runat="server" />
				<mobile:Label id="Label1" runat="server" />
			</ContentTemplate>
		</Choice>
	</mobile:DeviceSpecific>
</mobile:Panel>
