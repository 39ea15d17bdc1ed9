<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.StatePersistence.UsingQueryString.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: State Using the Query String</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: State Using the Query String</h1>
    <p>The group named by the groupSelected parameter opens when the page loads.</p>
    <p><a href="Default.aspx?groupSelected=Calendar">Calendar</a> | <a href="Default.aspx?groupSelected=Tasks">Tasks</a> | <a href="Default.aspx?groupSelected=Notes">Notes</a></p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
