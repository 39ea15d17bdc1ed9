<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Presentation.ClassicLayout.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebTabSet: Classic Layout</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebTabSet: Classic Layout</h1>
    <p>Rows of tabs in the grey, raised look of classic desktop dialogs.</p>
    <wts:WebTabSet ID="WebTabSet1" runat="server" Font-Names="Tahoma,Arial" Font-Size="8pt" UnselectedBackColor="#d4d0c8" ExpandedBackColor="#e4e1da" SelectedBackColor="#f4f3ee" OverlapSize="1" ControlData='{"Items":[{"Item":"Americas","Items":[{"Item":"Chile","Items":["Database Server","Web Server"]},{"Item":"Iowa","Items":["Database Server","Monitoring Server"]}]},{"Item":"Asia","Items":[{"Item":"Taiwan","Items":["Database Server"]},{"Item":"Singapore","Items":["Web Server"]}]},{"Item":"Europe","Items":[{"Item":"Finland","Items":["Database Server","Web Server"]}]}]}' />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
