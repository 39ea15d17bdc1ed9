<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.UpdateModes.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Update Modes</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Update Modes</h1>
    <p>When an edit reaches the server: with the next postback, at once in the background, or by posting the page back. Updated names are marked.</p>
    <p><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="Default.aspx?UpdateMode=0" BorderStyle="Solid" BorderWidth="1px" BorderColor="White" Text="None" />
       <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="Default.aspx?UpdateMode=1" BorderStyle="Solid" BorderWidth="1px" BorderColor="White" Text="Partial page update" />
       <asp:HyperLink ID="HyperLink3" runat="server" NavigateUrl="Default.aspx?UpdateMode=2" BorderStyle="Solid" BorderWidth="1px" BorderColor="White" Text="Full postback" /></p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    </form>
</body>
</html>
