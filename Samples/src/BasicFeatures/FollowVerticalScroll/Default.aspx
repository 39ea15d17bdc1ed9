<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.FollowVerticalScroll.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Follow Vertical Scroll</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Follow Vertical Scroll</h1>
    <p>Scroll the page: the panel bar moves down with it and stays in view.</p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    <div style="height:2000px"></div>
    </form>
</body>
</html>
