<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.DataRetrieval.JavaScriptCallback.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: JavaScript Callback</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: JavaScript Callback</h1>
    <p>Each level comes from a function of the page's own script.</p>
    <script type="text/javascript">
        var servers = {
            "/": { Items: ["Americas", "Europe"], Next: "[location]" },
            "/Americas": { Items: ["Chile", "Iowa"], Next: "[server]" },
            "/Europe": { Items: ["Finland", "Ireland"], Next: "[server]" },
            "/Americas/Chile": { Items: ["CL1003SQL", "CL1004SQL"], Next: null },
            "/Americas/Iowa": { Items: ["IW1002SQL", "IW1003SQL"], Next: null },
            "/Europe/Finland": { Items: ["FI1002SQL", "FI1004SQL"], Next: null },
            "/Europe/Ireland": { Items: ["IE1005SQL", "IE1007SQL"], Next: null }
        };
        function GetPopupData(controlId, requestPath) { return servers[requestPath] || null; }
    </script>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="javascript:GetPopupData" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
