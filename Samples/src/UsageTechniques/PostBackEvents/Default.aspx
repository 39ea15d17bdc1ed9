<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.UsageTechniques.PostBackEvents.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Post Back Events</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Post Back Events</h1>
    <p>Choosing an item posts the page back; the server shows which item was chosen.</p>
    <p>Item clicked: <b><asp:Literal ID="Literal1" runat="server" Text="(none)" /></b></p>
    <p><asp:CheckBox ID="CheckBox1" runat="server" Text="A control whose state survives the postback" /></p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
