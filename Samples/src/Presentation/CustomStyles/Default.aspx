<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Presentation.CustomStyles.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Custom Styles</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Custom Styles</h1>
    <p>The control takes its look from the page's own style sheet classes, named with the prefix myDrill.</p>
    <style type="text/css">
        .myDrillDrillDown { font: 13px Georgia, serif; }
        .myDrillButton { display: inline-block; margin-right: 6px; padding: 4px 10px; border-radius: 12px; background: #76933c; color: #fff; text-decoration: none; }
        .myDrillArrow:after { content: " \203A"; }
        .myDrillPopup { position: absolute; z-index: 1000; border: 2px solid #76933c; background: #ebf1de; }
        .myDrillItem, .myDrillSelectedItem { padding: 4px 12px; cursor: pointer; }
        .myDrillSelectedItem { font-weight: bold; }
    </style>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="~/Services/DemoService.asmx/GetPopupData" CustomClassPrefix="myDrill" RenderDefaultStyleSheet="false" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
