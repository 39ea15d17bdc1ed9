<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="RegionExample._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Region example</title>
</head>
<body>
    <form id="form1" runat="server">
    <p>Click a province or a state: the server prints the region code that ServerClick hands over.</p>
    <p><asp:Literal ID="Literal1" runat="server" Text="No region clicked yet." /></p>
    <norsarex:Region ID="Region1" runat="server" ImageUrl="Images/Canada.gif" Width="300" Height="240" OnServerClick="Region_ServerClick" />
    <norsarex:Region ID="Region2" runat="server" ImageUrl="Images/UnitedStates.gif" Width="340" Height="210" OnServerClick="Region_ServerClick" />
    </form>
</body>
</html>
