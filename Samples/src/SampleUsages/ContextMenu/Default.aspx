<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.SampleUsages.ContextMenu.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Context Menu</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebMenu: Context Menu</h1>
    <p>Right-click in the box to open the menu where you clicked.</p>
    <div style="width:400px;height:200px;border:1px solid #999" oncontextmenu="cswmShowInFrame('Context', event.clientX, event.clientY); return false;">Right-click here.</div>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
