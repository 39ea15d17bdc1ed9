<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.SampleUsages.CustomSiteMap.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Custom Site Map</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Custom Site Map</h1>
    <p>The menu's groups and items, written out as a site map.</p>
    <style type="text/css">
        .csSiteMapBorder { border: 1px solid #95b3d7; padding: 8px; width: 300px; }
        .csSiteMapLinks a { color: #366092; text-decoration: none; }
        .csSiteMapGroup { margin-top: 6px; }
        .csSiteMapItem { clear: both; height: 18px; }
        .csSiteMapItemSpacer, .csSiteMapLineImage, .csSiteMapLastImage, .csSiteMapItemImage { float: left; width: 16px; height: 18px; }
        .csSiteMapLineImage { border-left: 1px dotted #999; width: 15px; }
        .csSiteMapItemImage { border-left: 1px dotted #999; border-bottom: 1px dotted #999; width: 12px; height: 9px; }
        .csSiteMapLastImage { border-left: 1px dotted #999; border-bottom: 1px dotted #999; width: 12px; height: 9px; }
        .csSiteMapItemText { float: left; padding-left: 4px; }
    </style>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    <%= RenderSiteMap(WebMenu1) %>
    </form>
</body>
</html>
