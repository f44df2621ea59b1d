<%@ Control Language="C#" AutoEventWireup="false" Inherits="IgssPortal.DelimiterControl" %>
<mobile:Panel id="Panel1" runat="server">
	<mobile:DeviceSpecific id="DeviceSpecific1" runat="server">
		<Choice Filter="isHTML32">
			<ContentTemplate><hr /></ContentTemplate>
		</Choice>
		<Choice>
			<ContentTemplate>----</ContentTemplate>
		</Choice>
	</mobile:DeviceSpecific>
</mobile:Panel>
