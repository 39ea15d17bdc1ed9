<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.StatePersistence.UsingCookie.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: State Using a Cookie</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: State Using a Cookie</h1>
    <p>The group named in the groupSelected cookie opens when the page loads.</p>
    <p>Remember a group:
        <a href="Default.aspx" onclick="document.cookie='groupSelected=Calendar; path=/'">Calendar</a> |
        <a href="Default.aspx" onclick="document.cookie='groupSelected=Tasks; path=/'">Tasks</a> |
        <a href="Default.aspx" onclick="document.cookie='groupSelected=Notes; path=/'">Notes</a></p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
