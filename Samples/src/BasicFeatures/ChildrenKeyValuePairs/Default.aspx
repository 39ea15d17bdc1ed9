<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.ChildrenKeyValuePairs.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebObjectTree: Children Key/Value Pairs</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebObjectTree: Children Key/Value Pairs</h1>
    <p>Each item carries a key beside the text it shows; the server reads the keys of the chosen path.</p>
    <wot:WebObjectTree ID="WebObjectTree1" runat="server" ControlData='{"Items":[{"Item":"KeyValue:[S1]Downtown Store","Items":[{"Item":"KeyValue:[D1]Hardware","Items":["KeyValue:[P11]Hammer","KeyValue:[P12]Saw"]},{"Item":"KeyValue:[D2]Garden","Items":["KeyValue:[P21]Rake","KeyValue:[P22]Hose"]}]},{"Item":"KeyValue:[S2]Mall Store","Items":[{"Item":"KeyValue:[D3]Kitchen","Items":["KeyValue:[P31]Kettle","KeyValue:[P32]Toaster"]}]}]}' />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
