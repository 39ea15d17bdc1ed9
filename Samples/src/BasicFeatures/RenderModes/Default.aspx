<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.RenderModes.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Render Modes</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Render Modes</h1>
    <p>The grid comes from a script page, WebPropertyGrid1_Script.aspx, that writes it and that the browser may cache; its edits shape the box.</p>
    <p><%= BoxDetails_Content %></p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" Visible="false" />
    <script type="text/javascript" src="WebPropertyGrid1_Script.aspx"></script>
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
