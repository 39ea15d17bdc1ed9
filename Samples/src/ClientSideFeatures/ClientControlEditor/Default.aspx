<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.ClientSideFeatures.ClientControlEditor.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Client Control Editor</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Client Control Editor</h1>
    <p>The button below follows the grid's edits in the browser, without a postback.</p>
    <p><input type="button" id="Preview" value="Submit" /></p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" UpdateMode="None" />
    <script type="text/javascript">
        function UpdatePreview() {
            var grid = "WebPropertyGrid1", preview = document.getElementById("Preview").style;
            document.getElementById("Preview").value = iwpgGetValue(grid, "Text");
            preview.backgroundColor = iwpgGetValue(grid, "BackColor");
            preview.borderColor = iwpgGetValue(grid, "BorderColor");
            preview.borderStyle = iwpgGetValue(grid, "BorderStyle").toLowerCase();
            preview.borderWidth = iwpgGetValue(grid, "BorderWidth");
            preview.color = iwpgGetValue(grid, "ForeColor");
            preview.fontFamily = iwpgGetValue(grid, "Font.Name");
            preview.fontSize = iwpgGetValue(grid, "Font.Size").toLowerCase();
            preview.fontWeight = iwpgGetValue(grid, "Font.Bold") == "True" ? "bold" : "normal";
            preview.fontStyle = iwpgGetValue(grid, "Font.Italic") == "True" ? "italic" : "normal";
            preview.textDecoration = iwpgGetValue(grid, "Font.Underline") == "True" ? "underline" : "none";
        }
        document.addEventListener("change", UpdatePreview);
        document.addEventListener("DOMContentLoaded", UpdatePreview);
    </script>
    </form>
</body>
</html>
