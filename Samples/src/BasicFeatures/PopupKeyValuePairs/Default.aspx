<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.PopupKeyValuePairs.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Popup Key/Value Pairs</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Popup Key/Value Pairs</h1>
    <p>Each item carries a key beside the text it shows; the server reads the keys of the chosen path.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" Button-DefaultText="(store)" ControlData='{"Items":[{"Item":"KeyValue:[S1]Downtown Store","Items":[{"Item":"KeyValue:[D1]Hardware","Items":["KeyValue:[P11]Hammer","KeyValue:[P12]Saw"]},{"Item":"KeyValue:[D2]Garden","Items":["KeyValue:[P21]Rake","KeyValue:[P22]Hose"]}],"Next":"(product)"},{"Item":"KeyValue:[S2]Mall Store","Items":[{"Item":"KeyValue:[D3]Kitchen","Items":["KeyValue:[P31]Kettle","KeyValue:[P32]Toaster"]}],"Next":"(product)"}],"Next":"(department)"}' />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
