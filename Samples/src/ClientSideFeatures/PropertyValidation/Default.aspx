<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.ClientSideFeatures.PropertyValidation.Default" ClientTarget="uplevel" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Property Validation</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Property Validation</h1>
    <p>The page checks the edits in the browser before it posts them: a yes/no value, a date and a number.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" UpdateMode="None" />
    <script type="text/javascript">
        function ValidateDataTypes(source, args) {
            var grid = "WebPropertyGrid1";
            var flag = iwpgGetValue(grid, "Boolean").toLowerCase();
            args.IsValid = (flag == "true" || flag == "false") && !isNaN(Date.parse(iwpgGetValue(grid, "Date"))) && iwpgGetValue(grid, "Number") != "" && !isNaN(Number(iwpgGetValue(grid, "Number")));
        }
        // Mono's validation script passes over a CustomValidator that has no control to validate,
        // so the button runs the validator's function itself and shows its message.
        function CheckDataTypes() {
            var args = { IsValid: true };
            ValidateDataTypes(null, args);
            document.getElementById("CustomValidator1").style.visibility = args.IsValid ? "hidden" : "visible";
            return args.IsValid;
        }
    </script>
    <p><asp:CustomValidator ID="CustomValidator1" runat="server" ClientValidationFunction="ValidateDataTypes" ErrorMessage="Boolean must be true or false, Date a date and Number a number." /></p>
    <p><asp:Button ID="Button1" runat="server" Text="Post back" OnClick="Button1_Click" OnClientClick="return CheckDataTypes();" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
