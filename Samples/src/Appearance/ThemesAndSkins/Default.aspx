<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.ThemesAndSkins.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Themes and Skins</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Themes and Skins</h1>
    <p>Each theme gives the menu its colours through a skin.</p>
    <p><a href="Default.aspx">Default</a> | <a href="Default.aspx?theme=shocking">Shocking</a> | <a href="Default.aspx?theme=rose">Rose</a> | <a href="Default.aspx?theme=marine">Marine</a> | <a href="Default.aspx?theme=desert">Desert</a></p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
