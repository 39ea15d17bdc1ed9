<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.PropertySorting.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Property Sorting</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Property Sorting</h1>
    <p>The buttons show the properties by category or by name.</p>
    <p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="By category" /> <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="By name" /></p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Show the choices" OnClick="Button1_Click" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
