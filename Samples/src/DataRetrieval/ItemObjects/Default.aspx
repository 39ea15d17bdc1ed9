<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.DataRetrieval.ItemObjects.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Item Objects</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Item Objects</h1>
    <p>The hierarchy is built on the server from Item objects.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
