<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.SampleUsages.PartialPageUpdates.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Partial Page Updates</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Partial Page Updates</h1>
    <p>Each grid sits in its own UpdatePanel: an edit, or its button, refreshes only its panel, as the times show.</p>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Label ID="Label1" runat="server" />
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Refresh panel 1" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Label ID="Label2" runat="server" />
    <wpg:WebPropertyGrid ID="WebPropertyGrid2" runat="server" />
        <asp:Button ID="Button2" runat="server" Text="Refresh panel 2" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label3" runat="server" />
    </form>
</body>
</html>
