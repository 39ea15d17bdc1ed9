<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Presentation.AddModifyDelete.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebObjectTree: Add, Modify and Delete</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebObjectTree: Add, Modify and Delete</h1>
    <p>The buttons change the tree in the browser; posting back sends the changed tree and the selected path to the server.</p>
    <wot:WebObjectTree ID="WebObjectTree1" runat="server" />
    <p>Text: <asp:TextBox ID="TextBox1" runat="server" Text="New Item" />
       <asp:Button ID="Button2" runat="server" Text="Add child" OnClientClick="iwotAddNode('WebObjectTree1', document.getElementById('TextBox1').value, 'child'); return false;" />
       <asp:Button ID="Button3" runat="server" Text="Add before" OnClientClick="iwotAddNode('WebObjectTree1', document.getElementById('TextBox1').value, 'before'); return false;" />
       <asp:Button ID="Button4" runat="server" Text="Add after" OnClientClick="iwotAddNode('WebObjectTree1', document.getElementById('TextBox1').value, 'after'); return false;" />
       <asp:Button ID="Button5" runat="server" Text="Modify" OnClientClick="iwotModifyNode('WebObjectTree1', document.getElementById('TextBox1').value); return false;" />
       <asp:Button ID="Button6" runat="server" Text="Delete" OnClientClick="iwotDeleteNode('WebObjectTree1'); return false;" /></p>
    <p><asp:Button ID="Button1" runat="server" Text="Post back" /></p>
    <p><asp:Literal ID="Literal1" runat="server" /></p>
    </form>
</body>
</html>
