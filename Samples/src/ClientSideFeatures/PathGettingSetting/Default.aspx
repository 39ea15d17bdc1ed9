<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.ClientSideFeatures.PathGettingSetting.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Path Getting and Setting</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Path Getting and Setting</h1>
    <p>The arrows copy the path of one control to the other in the browser, through iwddGetPath and iwddSetPath.</p>
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" ControlData='{"Items":[{"Item":"Americas","Items":[{"Item":"Chile","Items":["Database Server","Web Server"]},{"Item":"Iowa","Items":["Database Server","Monitoring Server"]}],"Next":"[role]"},{"Item":"Europe","Items":[{"Item":"Finland","Items":["Database Server","Web Server"]}],"Next":"[role]"}],"Next":"[location]"}' />
    <p><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="Images/Down.gif" Width="16" Height="16" AlternateText="Copy down" OnClientClick="iwddSetPath('WebDrillDown2', iwddGetPath('WebDrillDown1')); return false;" />
       <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="Images/Up.gif" Width="16" Height="16" AlternateText="Copy up" OnClientClick="iwddSetPath('WebDrillDown1', iwddGetPath('WebDrillDown2')); return false;" /></p>
    <wdd:WebDrillDown ID="WebDrillDown2" runat="server" ControlData='{"Items":[{"Item":"Americas","Items":[{"Item":"Chile","Items":["Database Server","Web Server"]},{"Item":"Iowa","Items":["Database Server","Monitoring Server"]}],"Next":"[role]"},{"Item":"Europe","Items":[{"Item":"Finland","Items":["Database Server","Web Server"]}],"Next":"[role]"}],"Next":"[location]"}' />
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
