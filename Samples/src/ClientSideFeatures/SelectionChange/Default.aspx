<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.ClientSideFeatures.SelectionChange.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Selection Change</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Selection Change</h1>
    <p>Choosing a day's weather shows the choice below the grid at once; the button sends the week to the server.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
    <p id="Selection">Choose a day's weather.</p>
    <script type="text/javascript">
        document.addEventListener("change", function (e) {
            if (e.target.className == "cwpgEditor") {
                document.getElementById("Selection").textContent = e.target.getAttribute("data-name") + ": " + e.target.options[e.target.selectedIndex].text;
            }
        });
    </script>
    <p><asp:Button ID="Button1" runat="server" Text="Show the week" OnClick="Button1_Click" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
