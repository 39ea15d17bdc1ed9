<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.SampleUsages.HardwareMonitor.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Hardware Monitor</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Hardware Monitor</h1>
    <p>A timer refreshes the readings every three seconds by an async postback of their panel.</p>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
        <asp:Label ID="Label1" runat="server" />
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
        <asp:Timer ID="Timer1" runat="server" Interval="3000" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label2" runat="server" />
    </form>
</body>
</html>
