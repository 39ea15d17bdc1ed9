<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Placeholder.aspx.cs" Inherits="Samples.BasicFeatures.SiteNavigation.Placeholder" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>Site Navigation</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>Site Navigation</h1>
    <p>The page chosen in the menu:</p>
    <p><b><asp:Literal ID="Literal1" runat="server" Text="(choose a page in the menu)" /></b></p>
    </form>
</body>
</html>
