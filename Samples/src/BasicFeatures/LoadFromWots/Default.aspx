<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.LoadFromWots.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebObjectTree: Load From WOTS</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebObjectTree: Load From WOTS</h1>
    <p>The items and settings come from the state file Servers.wots; the first visit opens the tree at /Americas.</p>
    <wot:WebObjectTree ID="WebObjectTree1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
