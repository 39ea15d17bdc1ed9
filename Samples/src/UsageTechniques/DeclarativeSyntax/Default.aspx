<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.UsageTechniques.DeclarativeSyntax.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Declarative Syntax</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Declarative Syntax</h1>
    <p>The menu's groups and items are written in the page markup.</p>
    <wm:WebMenu ID="WebMenu1" runat="server">
        <wm:Group ID="GroupA" runat="server" Caption="File">
            <wm:Item runat="server" Caption="New" />
            <wm:Item runat="server" Caption="Open" />
            <wm:Item runat="server" Caption="Save" />
        </wm:Group>
        <wm:Group ID="GroupB" runat="server" Caption="Edit">
            <wm:Item runat="server" Caption="Cut" />
            <wm:Item runat="server" Caption="Copy" />
            <wm:Item runat="server" Caption="Paste" />
        </wm:Group>
        <wm:Group ID="GroupC" runat="server" Caption="Help">
            <wm:Item runat="server" Caption="Contents" />
            <wm:Item runat="server" Caption="About" />
        </wm:Group>
    </wm:WebMenu>
    </form>
</body>
</html>
