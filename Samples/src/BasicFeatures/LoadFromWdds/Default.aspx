<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.LoadFromWdds.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Load From WDDS</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Load From WDDS</h1>
    <p>The items and settings come from the state file Servers.wdds.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
