<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Presentation.DisplayOptions.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebObjectTree: Display Options</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebObjectTree: Display Options</h1>
    <p>The lists switch the tree's indent lines, expanders and icons on and off.</p>
    <p>Indent images: <asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>True</asp:ListItem><asp:ListItem>False</asp:ListItem></asp:DropDownList>
       Expanders: <asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem>True</asp:ListItem><asp:ListItem>False</asp:ListItem></asp:DropDownList>
       Icons: <asp:DropDownList ID="DropDownList3" runat="server"><asp:ListItem>True</asp:ListItem><asp:ListItem>False</asp:ListItem></asp:DropDownList>
       <asp:Button ID="Button2" runat="server" Text="Apply" /></p>
    <wot:WebObjectTree ID="WebObjectTree1" runat="server" ControlData='{"Items":[{"Item":"Americas","Items":[{"Item":"Chile","Items":["Database Server","Web Server"]},{"Item":"Iowa","Items":["Database Server","Monitoring Server"]}]},{"Item":"Asia","Items":[{"Item":"Taiwan","Items":["Database Server"]},{"Item":"Singapore","Items":["Web Server"]}]},{"Item":"Europe","Items":[{"Item":"Finland","Items":["Database Server","Web Server"]}]}]}' />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p>Path posted: <b><asp:Literal ID="Literal1" runat="server" /></b></p>
    </form>
</body>
</html>
