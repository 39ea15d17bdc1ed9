<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.DataRetrieval.BuiltinAjax.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Built-in AJAX</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Built-in AJAX</h1>
    <p>Each level is fetched from the web service Services/DemoService.asmx when its popup opens.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="~/Services/DemoService.asmx/GetPopupData" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
