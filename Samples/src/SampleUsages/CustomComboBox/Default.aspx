<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.SampleUsages.CustomComboBox.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Custom Combo Box</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebMenu: Custom Combo Box</h1>
    <p>The button opens a menu under the text box; choosing an item fills the box.</p>
    <p><input type="text" id="TextBox1" /><input type="button" id="Button1" value="&#9660;" onclick="cswmShow('Choices', 'TextBox1', 'below', 0, 0, false)" /></p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
