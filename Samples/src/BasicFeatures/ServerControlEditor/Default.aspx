<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.ServerControlEditor.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Server Control Editor</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Server Control Editor</h1>
    <p>The grid edits the button below; an edit changes the button on the server.</p>
    <p><asp:Button ID="Button1" runat="server" Text="Sample button" /></p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" UpdateMode="FullPostBack" />
    </form>
</body>
</html>
