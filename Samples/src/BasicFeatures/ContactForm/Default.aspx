<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.ContactForm.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Contact Form</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Contact Form</h1>
    <p>The setters check each value; a value they refuse is counted, shown in the error colour, and the form is not saved.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" />
    <p><asp:Button ID="Button1" runat="server" Text="Save" OnClick="Button1_Click" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
