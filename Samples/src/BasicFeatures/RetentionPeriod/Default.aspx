<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.RetentionPeriod.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Retention Period</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Retention Period</h1>
    <p>Popup data fetched from the server is kept for 30 seconds before it is fetched again.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="~/Services/DemoService.asmx/GetPopupData" RetentionPeriod="30" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
