<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.ModernDesign.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Modern Design</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Modern Design</h1>
    <p>Flat buttons and popups in light colours, with a modern font.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="~/Services/DemoService.asmx/GetPopupData" Font-Names="Segoe UI,Tahoma,Arial" Font-Size="10pt" Button-BackColor="#ffffff" Button-BorderColor="#c8c8c8" Button-BorderStyle="Solid" Button-BorderWidth="1px" Button-ForeColor="#333333" Popup-BackColor="#ffffff" Popup-BorderColor="#c8c8c8" Popup-SelectedBackColor="#0078d7" Popup-SelectedForeColor="#ffffff" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
