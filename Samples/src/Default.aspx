<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples._Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>Norsarex Samples</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>Norsarex Samples</h1>
    <h2>Appearance</h2>
    <ul>
        <li><a href="Appearance/ButtonImages/Default.aspx">ButtonImages</a></li>
        <li><a href="Appearance/CustomizedAppearance/Default.aspx">CustomizedAppearance</a></li>
        <li><a href="Appearance/FlatBorders/Default.aspx">FlatBorders</a></li>
        <li><a href="Appearance/ModernDesign/Default.aspx">ModernDesign</a></li>
        <li><a href="Appearance/MultipleColors/Default.aspx">MultipleColors</a></li>
        <li><a href="Appearance/StandardAppearance/Default.aspx">StandardAppearance</a></li>
        <li><a href="Appearance/StyleSheetReplacement/Default.aspx">StyleSheetReplacement</a></li>
        <li><a href="Appearance/ThemesAndSkins/Default.aspx">ThemesAndSkins</a></li>
        <li><a href="Appearance/WindowsStyle/Default.aspx">WindowsStyle</a></li>
    </ul>
    <h2>BasicFeatures</h2>
    <ul>
        <li><a href="BasicFeatures/CategoryExpanding/Default.aspx">CategoryExpanding</a></li>
        <li><a href="BasicFeatures/ChildrenKeyValuePairs/Default.aspx">ChildrenKeyValuePairs</a></li>
        <li><a href="BasicFeatures/ContactForm/Default.aspx">ContactForm</a></li>
        <li><a href="BasicFeatures/CustomHtmlContent/Default.aspx">CustomHtmlContent</a></li>
        <li><a href="BasicFeatures/CustomMenuBar/Default.aspx">CustomMenuBar</a></li>
        <li><a href="BasicFeatures/DragAndDockMenuBar/Default.aspx">DragAndDockMenuBar</a></li>
        <li><a href="BasicFeatures/DropdownKeyValuePairs/Default.aspx">DropdownKeyValuePairs</a></li>
        <li><a href="BasicFeatures/ExpandMode/Default.aspx">ExpandMode</a></li>
        <li><a href="BasicFeatures/FollowVerticalScroll/Default.aspx">FollowVerticalScroll</a></li>
        <li><a href="BasicFeatures/GroupOnClick/Default.aspx">GroupOnClick</a></li>
        <li><a href="BasicFeatures/JaggedHierarchies/Default.aspx">JaggedHierarchies</a></li>
        <li><a href="BasicFeatures/KeyboardInterface/Default.aspx">KeyboardInterface</a></li>
        <li><a href="BasicFeatures/LoadFromWdds/Default.aspx">LoadFromWdds</a></li>
        <li><a href="BasicFeatures/LoadFromWots/Default.aspx">LoadFromWots</a></li>
        <li><a href="BasicFeatures/LoadFromWtss/Default.aspx">LoadFromWtss</a></li>
        <li><a href="BasicFeatures/MultipleInstances/Default.aspx">MultipleInstances</a></li>
        <li><a href="BasicFeatures/PermanentDockMenuBar/Default.aspx">PermanentDockMenuBar</a></li>
        <li><a href="BasicFeatures/PopupKeyValuePairs/Default.aspx">PopupKeyValuePairs</a></li>
        <li><a href="BasicFeatures/PropertySorting/Default.aspx">PropertySorting</a></li>
        <li><a href="BasicFeatures/RenderModes/Default.aspx">RenderModes</a></li>
        <li><a href="BasicFeatures/RetentionPeriod/Default.aspx">RetentionPeriod</a></li>
        <li><a href="BasicFeatures/ScrollMode/Default.aspx">ScrollMode</a></li>
        <li><a href="BasicFeatures/ScrollingGroups/Default.aspx">ScrollingGroups</a></li>
        <li><a href="BasicFeatures/ServerControlEditor/Default.aspx">ServerControlEditor</a></li>
        <li><a href="BasicFeatures/SiteNavigation/Default.aspx">SiteNavigation</a></li>
        <li><a href="BasicFeatures/TabStripMode/Default.aspx">TabStripMode</a></li>
        <li><a href="BasicFeatures/ToolBarMode/Default.aspx">ToolBarMode</a></li>
        <li><a href="BasicFeatures/UpdateModes/Default.aspx">UpdateModes</a></li>
    </ul>
    <h2>ClientSideFeatures</h2>
    <ul>
        <li><a href="ClientSideFeatures/ClientControlEditor/Default.aspx">ClientControlEditor</a></li>
        <li><a href="ClientSideFeatures/CustomPicker/Default.aspx">CustomPicker</a></li>
        <li><a href="ClientSideFeatures/PartialPageUpdates/Default.aspx">PartialPageUpdates</a></li>
        <li><a href="ClientSideFeatures/PathGettingSetting/Default.aspx">PathGettingSetting</a></li>
        <li><a href="ClientSideFeatures/PropertySetting/Default.aspx">PropertySetting</a></li>
        <li><a href="ClientSideFeatures/PropertyValidation/Default.aspx">PropertyValidation</a></li>
        <li><a href="ClientSideFeatures/SelectionChange/Default.aspx">SelectionChange</a></li>
    </ul>
    <h2>DataRetrieval</h2>
    <ul>
        <li><a href="DataRetrieval/BuiltinAjax/Default.aspx">BuiltinAjax</a></li>
        <li><a href="DataRetrieval/ControlDataProperty/Default.aspx">ControlDataProperty</a></li>
        <li><a href="DataRetrieval/CustomAjax/Default.aspx">CustomAjax</a></li>
        <li><a href="DataRetrieval/ItemObjects/Default.aspx">ItemObjects</a></li>
        <li><a href="DataRetrieval/JavaScriptCallback/Default.aspx">JavaScriptCallback</a></li>
    </ul>
    <h2>Dimensions</h2>
    <ul>
        <li><a href="Dimensions/AutoSizeToElement/Default.aspx">AutoSizeToElement</a></li>
        <li><a href="Dimensions/AutoSizeToFrame/Default.aspx">AutoSizeToFrame</a></li>
        <li><a href="Dimensions/DynamicHeight/Default.aspx">DynamicHeight</a></li>
    </ul>
    <h2>DynamicDimensions</h2>
    <ul>
        <li><a href="DynamicDimensions/DynamicHeight/Default.aspx">DynamicHeight</a></li>
        <li><a href="DynamicDimensions/DynamicWidth/Default.aspx">DynamicWidth</a></li>
        <li><a href="DynamicDimensions/DynamicWidthAndHeight/Default.aspx">DynamicWidthAndHeight</a></li>
    </ul>
    <h2>FixedDimensions</h2>
    <ul>
        <li><a href="FixedDimensions/FixedHeight/Default.aspx">FixedHeight</a></li>
        <li><a href="FixedDimensions/FixedWidth/Default.aspx">FixedWidth</a></li>
        <li><a href="FixedDimensions/FixedWidthAndHeight/Default.aspx">FixedWidthAndHeight</a></li>
    </ul>
    <h2>Orientations</h2>
    <ul>
        <li><a href="Orientations/HorizontalMenuBar/Default.aspx">HorizontalMenuBar</a></li>
        <li><a href="Orientations/HorizontalPopup/Default.aspx">HorizontalPopup</a></li>
        <li><a href="Orientations/IconPosition/Default.aspx">IconPosition</a></li>
        <li><a href="Orientations/PositioningOptions/Default.aspx">PositioningOptions</a></li>
        <li><a href="Orientations/VerticalMenu/Default.aspx">VerticalMenu</a></li>
        <li><a href="Orientations/VerticalMenuBar/Default.aspx">VerticalMenuBar</a></li>
    </ul>
    <h2>Presentation</h2>
    <ul>
        <li><a href="Presentation/AddModifyDelete/Default.aspx">AddModifyDelete</a></li>
        <li><a href="Presentation/ClassicLayout/Default.aspx">ClassicLayout</a></li>
        <li><a href="Presentation/CustomStyles/Default.aspx">CustomStyles</a></li>
        <li><a href="Presentation/DisplayOptions/Default.aspx">DisplayOptions</a></li>
        <li><a href="Presentation/ShowHideTimers/Default.aspx">ShowHideTimers</a></li>
    </ul>
    <h2>SampleUsages</h2>
    <ul>
        <li><a href="SampleUsages/ContextMenu/Default.aspx">ContextMenu</a></li>
        <li><a href="SampleUsages/CustomComboBox/Default.aspx">CustomComboBox</a></li>
        <li><a href="SampleUsages/CustomSiteMap/Default.aspx">CustomSiteMap</a></li>
        <li><a href="SampleUsages/HardwareMonitor/Default.aspx">HardwareMonitor</a></li>
        <li><a href="SampleUsages/PartialPageUpdates/Default.aspx">PartialPageUpdates</a></li>
    </ul>
    <h2>StatePersistence</h2>
    <ul>
        <li><a href="StatePersistence/UsingCookie/Default.aspx">UsingCookie</a></li>
        <li><a href="StatePersistence/UsingDirectoryPath/CpuUsage/Default.aspx">UsingDirectoryPath/CpuUsage</a></li>
        <li><a href="StatePersistence/UsingDirectoryPath/PhysicalMemory/Default.aspx">UsingDirectoryPath/PhysicalMemory</a></li>
        <li><a href="StatePersistence/UsingDirectoryPath/System2/Default.aspx">UsingDirectoryPath/System2</a></li>
        <li><a href="StatePersistence/UsingQueryString/Default.aspx">UsingQueryString</a></li>
    </ul>
    <h2>UsageTechniques</h2>
    <ul>
        <li><a href="UsageTechniques/DeclarativeSyntax/Default.aspx">DeclarativeSyntax</a></li>
        <li><a href="UsageTechniques/LoadFromXml/Default.aspx">LoadFromXml</a></li>
        <li><a href="UsageTechniques/MultipleInstanceCache/Default.aspx">MultipleInstanceCache</a></li>
        <li><a href="UsageTechniques/PostBackEvents/Default.aspx">PostBackEvents</a></li>
        <li><a href="UsageTechniques/SingleInstanceCache/Default.aspx">SingleInstanceCache</a></li>
    </ul>
    </form>
</body>
</html>
