<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.CategoryExpanding.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Category Expanding</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Category Expanding</h1>
    <p>The grid edits its own properties; its categories start closed: click one to open it.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" ExpandCategories="false" />
    </form>
</body>
</html>
