<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.ClientSideFeatures.CustomPicker.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Custom Picker</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Custom Picker</h1>
    <p>The address fields have a picker: the buttons, or the grid's picker button, fill them from the lists.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
    <table><tr><td>
        <asp:RadioButtonList ID="RadioButtonList1" runat="server" />
        <asp:Button ID="Button2" runat="server" Text="From" OnClientClick="iwpgSetValue('WebPropertyGrid1', 'From', ChosenAddress()); return false;" />
        <asp:Button ID="Button3" runat="server" Text="To" OnClientClick="iwpgSetValue('WebPropertyGrid1', 'To', ChosenAddress()); return false;" />
    </td><td>
        <asp:CheckBoxList ID="CheckBoxList1" runat="server" />
        <asp:Button ID="Button4" runat="server" Text="To" OnClientClick="iwpgSetValue('WebPropertyGrid1', 'To', CheckedAddresses()); return false;" />
        <asp:Button ID="Button5" runat="server" Text="Cc" OnClientClick="iwpgSetValue('WebPropertyGrid1', 'Cc', CheckedAddresses()); return false;" />
    </td></tr></table>
    <script type="text/javascript">
        function ChosenAddress() {
            var chosen = document.querySelector("#RadioButtonList1 input:checked");
            return chosen ? chosen.value : "";
        }
        function CheckedAddresses() {
            var addresses = [], boxes = document.querySelectorAll("#CheckBoxList1 input:checked");
            for (var i = 0; i < boxes.length; i++) addresses.push(document.querySelector("label[for='" + boxes[i].id + "']").textContent);
            return addresses.join("; ");
        }
        // The grid's picker button beside an address takes the address chosen in the first list.
        document.addEventListener("click", function (e) {
            if (e.target.className == "cwpgPicker") iwpgSetValue("WebPropertyGrid1", e.target.getAttribute("data-name"), ChosenAddress());
        });
    </script>
    <p><asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
