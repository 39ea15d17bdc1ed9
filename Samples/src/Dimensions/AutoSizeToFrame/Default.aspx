<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Dimensions.AutoSizeToFrame.Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>PanelBar: Auto Size To Frame</title>
</head>
<frameset cols="230,*">
    <frame name="nav" src="Nav.aspx" />
    <frame name="body" src="Body.aspx" />
</frameset>
</html>
