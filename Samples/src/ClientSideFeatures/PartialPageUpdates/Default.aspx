<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.ClientSideFeatures.PartialPageUpdates.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebDrillDown: Partial Page Updates</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebDrillDown: Partial Page Updates</h1>
    <p>Each control sits in its own UpdatePanel: its button refreshes only its panel, as the times show.</p>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Label ID="Label1" runat="server" />
    <wdd:WebDrillDown ID="WebDrillDown1" runat="server" DataRetrievalUrl="~/Services/DemoService.asmx/GetPopupData" />
        <asp:Button ID="Button1" runat="server" Text="Refresh panel 1" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Label ID="Label2" runat="server" />
    <wdd:WebDrillDown ID="WebDrillDown2" runat="server" ControlData='{"Items":[{"Item":"Americas","Items":[{"Item":"Chile","Items":["Database Server","Web Server"]},{"Item":"Iowa","Items":["Database Server","Monitoring Server"]}],"Next":"[role]"},{"Item":"Europe","Items":[{"Item":"Finland","Items":["Database Server","Web Server"]}],"Next":"[role]"}],"Next":"[location]"}' />
        <asp:Button ID="Button2" runat="server" Text="Refresh panel 2" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label3" runat="server" />
    </form>
</body>
</html>
