<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.DropdownKeyValuePairs.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Dropdown Key/Value Pairs</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Dropdown Key/Value Pairs</h1>
    <p>Each list shows texts while the property gets the key of the chosen entry.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p><asp:Literal ID="Literal2" runat="server" /></p>
    <table><asp:Literal ID="Literal1" runat="server" /></table>
    </form>
</body>
</html>
