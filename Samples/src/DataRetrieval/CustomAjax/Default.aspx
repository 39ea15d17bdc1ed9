<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.DataRetrieval.CustomAjax.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Custom AJAX</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Custom AJAX</h1>
    <p>The page's own script fetches each level from the web service and hands it to the control.</p>
    <script type="text/javascript">
        function CustomAjax(controlId, requestPath, done) {
            var request = new XMLHttpRequest();
            request.open("POST", "../../Services/DemoService.asmx/GetPopupData", true);
            request.setRequestHeader("Content-Type", "application/json; charset=utf-8");
            request.onreadystatechange = function () {
                if (request.readyState == 4) done(request.status == 200 ? JSON.parse(request.responseText).d : null);
            };
            request.send(JSON.stringify({ controlId: controlId, requestPath: requestPath }));
        }
    </script>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="javascript:CustomAjax" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
