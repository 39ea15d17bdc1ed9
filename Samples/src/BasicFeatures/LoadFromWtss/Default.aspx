<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.LoadFromWtss.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebTabSet: Load From WTSS</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebTabSet: Load From WTSS</h1>
    <p>The tabs and settings come from the state file Servers.wtss.</p>
    <wts:WebTabSet ID="WebTabSet1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
