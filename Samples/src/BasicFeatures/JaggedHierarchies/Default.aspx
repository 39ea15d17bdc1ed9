<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.JaggedHierarchies.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Jagged Hierarchies</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Jagged Hierarchies</h1>
    <p>Branches of different depth: shorter ones are padded with [next] levels, which the server drops from the path.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" FullPath="/" ControlData='{"Items":[{"Item":"Americas","Items":[{"Item":"Chile","Items":["CL1003SQL","CL1004SQL"]},{"Item":"[next]","Items":["US1001SQL","US1002SQL"]}],"Next":"[next]"},{"Item":"Asia","Items":[{"Item":"Taiwan","Items":["TW1003SQL"]}],"Next":"[next]"}],"Next":"[next]"}' />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path without padding: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
