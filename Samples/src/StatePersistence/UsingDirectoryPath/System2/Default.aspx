<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.StatePersistence.UsingDirectoryPath.System2.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: State Using the Directory Path (System)</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: State Using the Directory Path (System)</h1>
    <p>Each page shares one layout file; the folder the page sits in chooses the open group.</p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
