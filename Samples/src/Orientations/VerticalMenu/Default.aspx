<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Orientations.VerticalMenu.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Vertical Menu</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Vertical Menu</h1>
    <p>The buttons of the path stand one above the other.</p>
    <style type="text/css">
        #WebDrillDown1 .cwddButton { display: block; margin: 0 0 4px 0; width: 160px; }
    </style>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="~/Services/DemoService.asmx/GetPopupData" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
