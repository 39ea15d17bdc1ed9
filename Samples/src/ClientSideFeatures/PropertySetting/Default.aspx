<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.ClientSideFeatures.PropertySetting.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Property Setting</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Property Setting</h1>
    <p>The arrows copy the meals of one grid into the other in the browser, through iwpgGetValue and iwpgSetValue.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
    <p><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="Images/Down.gif" Width="16" Height="16" AlternateText="Copy down" OnClientClick="CopyMeals('WebPropertyGrid1', 'WebPropertyGrid2'); return false;" />
       <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="Images/Up.gif" Width="16" Height="16" AlternateText="Copy up" OnClientClick="CopyMeals('WebPropertyGrid2', 'WebPropertyGrid1'); return false;" /></p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid2" runat="server" />
    <script type="text/javascript">
        function CopyMeals(from, to) {
            var meals = ["Breakfast", "Lunch", "Snack", "Dinner"];
            for (var i = 0; i < meals.length; i++) iwpgSetValue(to, meals[i], iwpgGetValue(from, meals[i]));
        }
    </script>
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    </form>
</body>
</html>
