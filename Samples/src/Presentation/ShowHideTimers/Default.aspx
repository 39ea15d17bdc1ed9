<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Presentation.ShowHideTimers.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Show/Hide Timers</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Show/Hide Timers</h1>
    <p>A popup opens when the mouse rests on a button for the show time, and closes when the mouse has left it for the hide time.</p>
    <p>Show timer: <asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem Selected="True">300</asp:ListItem><asp:ListItem>1000</asp:ListItem></asp:DropDownList> ms
       Hide timer: <asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem Selected="True">500</asp:ListItem><asp:ListItem>2000</asp:ListItem></asp:DropDownList> ms
       <asp:Button ID="Button2" runat="server" Text="Apply" /></p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="~/Services/DemoService.asmx/GetPopupData" />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
