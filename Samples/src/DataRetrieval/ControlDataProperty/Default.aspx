<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.DataRetrieval.ControlDataProperty.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: ControlData Property</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: ControlData Property</h1>
    <p>The whole hierarchy is handed over at once as JSON in the ControlData property.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
