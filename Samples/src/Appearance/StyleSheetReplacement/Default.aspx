<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.StyleSheetReplacement.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Style Sheet Replacement</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Style Sheet Replacement</h1>
    <p>The grid leaves out its default style sheet and takes its look from the page's own.</p>
    <style type="text/css">
        .cwpgGrid { display: inline-block; border: 2px solid #60497a; font: 13px Verdana, sans-serif; background: #f4f0f8; }
        .cwpgTable { border-collapse: collapse; }
        .cwpgCategory td { background: #60497a; color: #fff; padding: 4px; cursor: pointer; }
        .cwpgProperty td { padding: 3px 6px; border-bottom: 1px dotted #b1a0c7; }
        .cwpgChanged { font-style: italic; }
        .cwpgReadOnly { color: #8064a2; }
        .cwpgExpander { display: inline-block; width: 12px; cursor: pointer; }
        .cwpgExpanded:before { content: "\25BE"; }
        .cwpgCollapsed:before { content: "\25B8"; }
        .cwpgDescription { padding: 6px; border-top: 2px solid #60497a; min-height: 30px; }
        .cwpgDescription b { display: block; }
    </style>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" RenderDefaultStyleSheet="false" />
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
