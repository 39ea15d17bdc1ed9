<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Dimensions.AutoSizeToElement.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Auto Size To Element</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Auto Size To Element</h1>
    <p>The panel bar takes the height of the element that holds it.</p>
    <div style="height:500px;width:220px;border:1px dashed #999">
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </div>
    </form>
</body>
</html>
