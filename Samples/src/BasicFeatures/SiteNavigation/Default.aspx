<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.SiteNavigation.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Site Navigation</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Site Navigation</h1>
    <p>The menu lists pages of the site; choosing one shows it in the frame below without leaving this page.</p>
    <asp:SiteMapDataSource ID="SiteMapDataSource1" runat="server" />
    <script type="text/javascript">
        function DisplayPage(url) { document.getElementById('content').src = url; }
    </script>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    <iframe id="content" src="Placeholder.aspx" style="width:600px;height:200px;margin-top:40px"></iframe>
    </form>
</body>
</html>
