/*
 * Implements an ASP.NET WebControl that renders a drop-down menu of groups and items as CSS, HTML
 * and JavaScript, and saves or loads its settings either as a versioned binary stream or as XML.
 * Before output, DetectBrowser chooses basic or modern output, ApplyLicenseState adds or replaces
 * marker items, and AssignHandlers gives each numbered item a postback call. MenuRenderer then
 * writes the styles, script and HTML, either inline or wrapped in document.write calls. A click
 * posts back an argument such as I3, which RaisePostBackEvent maps back through the same
 * depth-first numbering before raising ServerItemClick. CheckLicense runs in the constructor and
 * in the UserData setter; it sets licensed and licenseMode, which ApplyLicenseState and About
 * read.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Norsarex.PanelBar;
using Norsarex.WebDrillDown;
namespace Norsarex.WebMenu
{
[
ParseChildren(false), ToolboxData("<{0}:WebMenu runat=server></{0}:WebMenu>"), Designer(typeof(Norsarex.WebMenu.Designer))
]
public class WebMenu : System.Web.UI.WebControls.WebControl, System.Web.UI.IPostBackEventHandler
{
/// <summary>
/// Only the UserData property assigns this field, and its setter reruns CheckLicense and
/// CheckUserData on every assignment. Reset sets the field back to null but does not rerun either
/// check, so license state and hiddenMode keep whatever those checks set earlier.
/// </summary>
private object userData;
/// <summary>
/// Top-level groups. Any item can own a submenu through Item.Group, so numbering, searches and
/// parent lookups all recurse through Item.Group. Reset replaces this instance, so a reference
/// taken earlier through the Groups property stops tracking the control after a Reset.
/// </summary>
private Groups groups;
private ItemFont itemFont;
private bool hideOnMouseOut;
private EffectConstants effect;
private int zIndex;
private int maxTextLength;
private int borderSize;
private int hideTimer;
private string outerHighlightColor;
private string outerShadowColor;
private string innerHighlightColor;
private string innerShadowColor;
private string backgroundColor;
private string clearPixelImage;
private string selectedColor;
private string selectedTextColor;
private string popupIcon;
private string selectedPopupIcon;
/// <summary>
/// Cache used by DetectBrowser. When it is null or empty, DetectBrowser fills it from the current
/// request, and later calls on the same control reuse it. The UserAgent setter or Reset replaces
/// it.
/// </summary>
private string userAgent;
private string backgroundImage;
private string disabledTextColor;
private bool hideSelectBoxes;
private bool shadowEnabled;
private int shadowStrength;
private int shadowXOffset;
private int shadowYOffset;
private string shadowColor;
private string onShow;
private string onHide;
private BehaviorConstants behaviorFlags;
private int showTimer;
private bool overlayIEObjects;
private ButtonFont buttonFont;
private MenuBar menuBar;
/// <summary>
/// Passed to every ScriptWriter this class creates, for rendering and for each Generate method. The
/// GeneratedPrefix setter rejects empty values and any value containing whitespace.
/// </summary>
private string generatedPrefix;
private bool scrollEnabled;
private string scrollUpEnabledImage;
private string scrollUpActiveImage;
private string scrollDownEnabledImage;
private string scrollDownActiveImage;
private DocTypeConstants docType;
private string selectedHighlightColor;
private string selectedShadowColor;
private string selectedBackgroundImage;
private int accessorKeyCode;
private AccessorModifierConstants accessorModifier;
private bool insertHandlers;
private string mouseCursor;
private PopupModeConstants popupMode;
private string groupSelected;
private string name;
private bool includeScript;
private bool instanceScript;
private ServerEventsConstants serverEvents;
private string dataSourceID;
private string localImagePath;
private string serverImagePath;
private string localURLPath;
private string localCompilePath;
private string serverIncludePath;
private string loaderFile;
private string snippetsFile;
private string basicHTMLFile;
private string modernDHTMLFile;
private string coreLibraryFile;
/// <summary>
/// Set to true only when CheckLicense succeeds with one of its product keys. If Ox2C5.OxB13 is 0,
/// ApplyLicenseState turns it back to false on its next call.
/// </summary>
private bool licensed;
/// <summary>
/// Selects the branch ApplyLicenseState takes. A value of 60 or more replaces every item, 30 to 59
/// and -1 append marker items, and all other values change nothing. The constructor starts it at
/// 30, a successful CheckLicense sets 0, and a failed check may take the value returned by
/// Assistant.GetTrialDays.
/// </summary>
private int licenseMode;
/// <summary>
/// Set only by CheckUserData, when UserData is a string matching a fixed value. The constructor
/// sets it to false, and no other member here clears it.
/// </summary>
private bool hiddenMode;
/// <summary>
/// When true, IsDesignMode reports design mode whatever the Site properties say, so Render draws
/// the placeholder instead of the menu.
/// </summary>
private bool forceDesignMode;
/// <summary>
/// Set once ApplyLicenseState has emptied the groups and filled them with marker items. From then
/// on WriteState returns false. Neither Reset nor a later successful CheckLicense clears it.
/// </summary>
private bool itemsWithdrawn;
/// <summary>
/// Reads the body that follows the 32-bit signature LoadState has already checked. After a header
/// with an accepted format identifier, the fields come in the order WriteState writes them. Each
/// block added in a later build is read only when the stream's buildNumber reaches that block's
/// threshold; otherwise the field gets a default value. Strings that older builds stored but this
/// code no longer keeps are read into locals and dropped. The first failed read returns false, and
/// fields already assigned keep their new values.
/// </summary>
private bool ReadState(System.IO.Stream stream)
{
uint formatId = 0;
ushort majorVersion = 0;
ushort minorVersion = 0;
ushort buildNumber = 0;
bool success = Ox2C5.ReadHeader(stream, ref formatId, ref majorVersion, ref minorVersion, ref buildNumber);
if (!success) {
return false;
}
// Any format identifier outside this list rejects the stream before any field or group is touched,
// so the control stays exactly as it was.
switch (formatId) {
case 315395148U:
case 315853902U:
case 316574798U:
case 316968014U:
case 317361230U:
break;
default:
return false;
}
// The item font is the first field in every build, ahead of all version-gated data, so
// itemFont.Load must read the same layout that itemFont.Save writes.
success = itemFont.Load(stream);
if (!success) {
return false;
}
bool skippedFlag;
// Example: a build 60 stream holds three discarded 16-bit booleans here, one for the < 65 test and
// two for the < 64 test. A build 70 stream holds none, and the next value read is the effect
// integer.
if (buildNumber < 65) {
skippedFlag = false;
success = Ox2C5.ReadInt16Boolean(stream, ref skippedFlag);
if (!success) {
return false;
}
}
bool skippedFlagA, skippedFlagB;
if (buildNumber < 64) {
skippedFlagA = false;
success = Ox2C5.ReadInt16Boolean(stream, ref skippedFlagA);
if (!success) {
return false;
}
skippedFlagB = false;
success = Ox2C5.ReadInt16Boolean(stream, ref skippedFlagB);
if (!success) {
return false;
}
}
// Enum values are stored as 32-bit integers and cast back to the enum type directly. The local
// enumValue is reused for every enum read later in this method.
int enumValue = 0;
success = Ox2C5.ReadInt32(stream, ref enumValue);
if (!success) {
return false;
}
effect = (EffectConstants) enumValue;
success = Ox2C5.ReadInt32(stream, ref zIndex);
if (!success) {
return false;
}
success = Ox2C5.ReadInt32(stream, ref maxTextLength);
if (!success) {
return false;
}
success = Ox2C5.ReadInt32(stream, ref borderSize);
if (!success) {
return false;
}
success = Ox2C5.ReadInt32(stream, ref hideTimer);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref outerHighlightColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref outerShadowColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref innerHighlightColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref innerShadowColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref backgroundColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref clearPixelImage);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref selectedColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref selectedTextColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref popupIcon);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref selectedPopupIcon);
if (!success) {
return false;
}
int groupCount = 0;
success = Ox2C5.ReadInt32(stream, ref groupCount);
if (!success) {
return false;
}
// The existing groups are cleared only after the header and the fixed scalar fields have been
// read, so a stream rejected earlier leaves them in place. A failure inside the loop leaves
// whatever groups were read up to that point.
groups.Clear();
// Each group record is the group's own data, then a 32-bit item count, then that many item
// records. The counts are read straight from the stream, so a count of 0 gives an empty group and
// a negative count reads no items.
for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
Group group = groups.Add();
// A null from Add ends the load with false, so the loop never calls a method on a null group.
if (group == null) {
return false;
}
Items items = group.Items;
success = group.ReadFromStream(stream);
if (!success) {
return false;
}
int itemCount = 0;
success = Ox2C5.ReadInt32(stream, ref itemCount);
if (!success) {
return false;
}
for (int itemIndex = 0; itemIndex < itemCount; itemIndex++) {
Item item = items.Add();
if (item == null) {
return false;
}
success = item.ReadBinary(stream);
if (!success) {
return false;
}
}
}
// Build 43 added the background image and the disabled text colour. Older streams get the same
// values that Reset assigns.
if (buildNumber < 43) {
backgroundImage = null;
disabledTextColor = "#808080";
}
else {
success = Ox2C5.ReadString(stream, ref backgroundImage);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref disabledTextColor);
if (!success) {
return false;
}
}
// Builds before 50 hold no shadow settings and no show or hide script. The values set here are the
// same ones Reset assigns, so an old stream loads as a control with the shadow switched off.
if (buildNumber < 50) {
hideSelectBoxes = false;
shadowEnabled = false;
shadowStrength = 6;
shadowXOffset = 4;
shadowYOffset = 4;
shadowColor = "#000000";
onShow = null;
onHide = null;
}
else {
success = Ox2C5.ReadInt16Boolean(stream, ref hideSelectBoxes);
if (!success) {
return false;
}
success = Ox2C5.ReadInt16Boolean(stream, ref shadowEnabled);
if (!success) {
return false;
}
success = Ox2C5.ReadInt32(stream, ref shadowStrength);
if (!success) {
return false;
}
success = Ox2C5.ReadInt32(stream, ref shadowXOffset);
if (!success) {
return false;
}
success = Ox2C5.ReadInt32(stream, ref shadowYOffset);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref shadowColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref onShow);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref onHide);
if (!success) {
return false;
}
}
// Build 52 added the block of paths and file names. Inside it, strings that later builds no longer
// store are consumed according to the stream's own build: none for build 106 or later, and six for
// builds 52 to 82.
if (buildNumber < 52) {
localImagePath = null;
serverImagePath = null;
localCompilePath = null;
serverIncludePath = null;
loaderFile = "loader.js";
snippetsFile = "snippets.txt";
}
else {
success = Ox2C5.ReadString(stream, ref localImagePath);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref serverImagePath);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref localCompilePath);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref serverIncludePath);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref loaderFile);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref snippetsFile);
if (!success) {
return false;
}
if (buildNumber < 83) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
if (buildNumber < 97) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
if (buildNumber < 101) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
// The < 98 test comes after the < 101 test, so the two strings it skips follow that one in the
// stream. These tests must stay in the stored order, not in numeric order; reordering them would
// shift every later field by one or more strings.
if (buildNumber < 98) {
string skippedTextA = "";
success = Ox2C5.ReadString(stream, ref skippedTextA);
if (!success) {
return false;
}
string skippedTextB = "";
success = Ox2C5.ReadString(stream, ref skippedTextB);
if (!success) {
return false;
}
}
if (buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
}
// Build 55 added the behaviour flags and the show timer. The stored flag integer is cast straight
// to BehaviorConstants, and older streams get None and 350.
if (buildNumber < 55) {
behaviorFlags = BehaviorConstants.None;
showTimer = 350;
}
else {
int flags = 0;
success = Ox2C5.ReadInt32(stream, ref flags);
if (!success) {
return false;
}
behaviorFlags = (BehaviorConstants) flags;
success = Ox2C5.ReadInt32(stream, ref showTimer);
if (!success) {
return false;
}
}
// One string stored only by builds 58 to 105 sits here. It is discarded, and streams from build
// 106 on no longer contain it.
if (buildNumber >= 58 && buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
// For streams before build 64, buttonFont and menuBar are replaced with new objects rather than
// loaded, and the menu bar's DisplayMode is set to None. Newer streams load into the existing
// instances, so references obtained earlier through ButtonFont or MenuBar stay valid in that case
// only.
if (buildNumber < 64) {
includeScript = false;
serverEvents = ServerEventsConstants.Automatic;
overlayIEObjects = true;
buttonFont = new ButtonFont();
menuBar = new MenuBar();
menuBar.DisplayMode = DisplayModeConstants.None;
}
else {
success = Ox2C5.ReadInt16Boolean(stream, ref includeScript);
if (!success) {
return false;
}
// Builds 64 to 84 stored one more boolean after IncludeScript. It is read and thrown away, so that
// the server events integer that follows lines up.
if (buildNumber < 85) {
bool skippedBool = false;
success = Ox2C5.ReadInt16Boolean(stream, ref skippedBool);
if (!success) {
return false;
}
}
enumValue = 0;
success = Ox2C5.ReadInt32(stream, ref enumValue);
if (!success) {
return false;
}
serverEvents = (ServerEventsConstants) enumValue;
success = Ox2C5.ReadInt16Boolean(stream, ref overlayIEObjects);
if (!success) {
return false;
}
success = buttonFont.Load(stream);
if (!success) {
return false;
}
success = menuBar.ReadFromStream(stream);
if (!success) {
return false;
}
}
// Groups.Counter is restored from build 65 on. Older streams reset it to 0, together with the cswm
// prefix and hide-on-mouse-out set to true.
if (buildNumber < 65) {
generatedPrefix = "cswm";
hideOnMouseOut = true;
groups.Counter = 0;
}
else {
success = Ox2C5.ReadString(stream, ref generatedPrefix);
if (!success) {
return false;
}
success = Ox2C5.ReadInt16Boolean(stream, ref hideOnMouseOut);
if (!success) {
return false;
}
int counter = 0;
success = Ox2C5.ReadInt32(stream, ref counter);
if (!success) {
return false;
}
groups.Counter = counter;
}
// Build 70 added the scroll settings and the local URL path. Builds 70 to 105 also store one more
// string after them, which is read and discarded.
if (buildNumber < 70) {
scrollEnabled = false;
scrollUpEnabledImage = null;
scrollUpActiveImage = null;
scrollDownEnabledImage = null;
scrollDownActiveImage = null;
localURLPath = null;
}
else {
success = Ox2C5.ReadInt16Boolean(stream, ref scrollEnabled);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref scrollUpEnabledImage);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref scrollUpActiveImage);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref scrollDownEnabledImage);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref scrollDownActiveImage);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref localURLPath);
if (!success) {
return false;
}
if (buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
}
// Streams before build 78 get DocType None. Reset assigns HTML5 instead, so an old stream and a
// freshly reset control differ in this setting.
if (buildNumber < 78) {
docType = DocTypeConstants.None;
}
else {
enumValue = 0;
success = Ox2C5.ReadInt32(stream, ref enumValue);
if (!success) {
return false;
}
docType = (DocTypeConstants) enumValue;
}
if (buildNumber < 79) {
selectedHighlightColor = null;
selectedShadowColor = null;
selectedBackgroundImage = null;
}
else {
success = Ox2C5.ReadString(stream, ref selectedHighlightColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref selectedShadowColor);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref selectedBackgroundImage);
if (!success) {
return false;
}
}
// A string stored only by builds 83 to 105 is skipped here so that the accessor fields after it
// line up.
if (buildNumber >= 83 && buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
if (buildNumber < 84) {
accessorKeyCode = 0;
accessorModifier = AccessorModifierConstants.None;
}
else {
success = Ox2C5.ReadInt32(stream, ref accessorKeyCode);
if (!success) {
return false;
}
enumValue = 0;
success = Ox2C5.ReadInt32(stream, ref enumValue);
if (!success) {
return false;
}
accessorModifier = (AccessorModifierConstants) enumValue;
}
// For streams before build 87, dataSourceID becomes an empty string rather than null, the same as
// Reset.
if (buildNumber < 87) {
dataSourceID = "";
}
else {
success = Ox2C5.ReadString(stream, ref dataSourceID);
if (!success) {
return false;
}
}
// Builds 91 to 105 stored two strings at this point. Both are read and discarded.
if (buildNumber >= 91 && buildNumber < 106) {
string skippedTextA = "";
success = Ox2C5.ReadString(stream, ref skippedTextA);
if (!success) {
return false;
}
string skippedTextB = "";
success = Ox2C5.ReadString(stream, ref skippedTextB);
if (!success) {
return false;
}
}
// The mouse cursor is stored from build 94 on. Up to build 105 one more string follows it, which
// is skipped.
if (buildNumber < 94) {
mouseCursor = "default";
}
else {
success = Ox2C5.ReadString(stream, ref mouseCursor);
if (!success) {
return false;
}
if (buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
}
// Build 97 added the popup mode and the selected group. Older streams get Vertical and an empty
// string, matching Reset.
if (buildNumber < 97) {
popupMode = PopupModeConstants.Vertical;
groupSelected = "";
}
else {
enumValue = 0;
success = Ox2C5.ReadInt32(stream, ref enumValue);
if (!success) {
return false;
}
popupMode = (PopupModeConstants) enumValue;
success = Ox2C5.ReadString(stream, ref groupSelected);
if (!success) {
return false;
}
if (buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
}
// The control name is stored from build 100 on. Older streams get WebMenu1, and builds 100 to 105
// carry an extra string after it, which is skipped.
if (buildNumber < 100) {
name = "WebMenu1";
}
else {
success = Ox2C5.ReadString(stream, ref name);
if (!success) {
return false;
}
if (buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
}
// Builds 101 to 105 stored one more string here. Reading it keeps the final block aligned.
if (buildNumber >= 101 && buildNumber < 106) {
string skippedText = "";
success = Ox2C5.ReadString(stream, ref skippedText);
if (!success) {
return false;
}
}
// Build 106 added the three script file names and InstanceScript. For older streams these get the
// Reset defaults, so InstanceScript starts out false.
if (buildNumber < 106) {
basicHTMLFile = "basic.js";
modernDHTMLFile = "modern.js";
coreLibraryFile = "webmenu.js";
instanceScript = false;
}
else {
success = Ox2C5.ReadString(stream, ref basicHTMLFile);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref modernDHTMLFile);
if (!success) {
return false;
}
success = Ox2C5.ReadString(stream, ref coreLibraryFile);
if (!success) {
return false;
}
success = Ox2C5.ReadInt16Boolean(stream, ref instanceScript);
if (!success) {
return false;
}
}
return true;
}
/// <summary>
/// Writes every field without any version checks, in the newest layout. A field added here must
/// also be added to ReadState at the same position, behind a build test so that older streams still
/// load. Returns false without writing anything once itemsWithdrawn is set. Otherwise it stops at
/// the first failed write and leaves a partly written stream behind.
/// </summary>
private bool WriteState(System.IO.Stream stream)
{
// WriteState always writes the current layout with version 7.0. The third version part passes to
// WriteHeader as 0, and ReadState reads fields in this same order.
if (itemsWithdrawn) {
return false;
}
bool success = Ox2C5.WriteHeader(stream, 315853902U, Ox2C5.MajorVersion, 0);
if (!success) {
return false;
}
success = itemFont.Save(stream);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, (int) effect);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, zIndex);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, maxTextLength);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, borderSize);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, hideTimer);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, outerHighlightColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, outerShadowColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, innerHighlightColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, innerShadowColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, backgroundColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, clearPixelImage);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, selectedColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, selectedTextColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, popupIcon);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, selectedPopupIcon);
if (!success) {
return false;
}
// The number of groups is written as stored. Each group's item count written below can be smaller,
// because trailing marked items are trimmed.
int groupCount = groups.Count;
success = Ox2C5.WriteInt32(stream, groupCount);
if (!success) {
return false;
}
for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
Group group = groups[groupIndex];
success = group.WriteToStream(stream);
if (!success) {
return false;
}
Items items = group.Items;
int itemCount = items.Count;
// Trailing items for which IsMarked is true are trimmed from the count before it is written. As a
// result, the marker items that ApplyLicenseState appends at the end of a group are not saved.
// Example: 5 items whose last 2 match write a count of 3.
for (; itemCount > 0 && items[itemCount - 1].IsMarked(); itemCount--) {
}
success = Ox2C5.WriteInt32(stream, itemCount);
if (!success) {
return false;
}
for (int itemIndex = 0; itemIndex < itemCount; itemIndex++) {
Item item = items[itemIndex];
success = item.WriteBinary(stream);
if (!success) {
return false;
}
}
}
success = Ox2C5.WriteString(stream, backgroundImage);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, disabledTextColor);
if (!success) {
return false;
}
success = Ox2C5.WriteInt16Boolean(stream, hideSelectBoxes);
if (!success) {
return false;
}
success = Ox2C5.WriteInt16Boolean(stream, shadowEnabled);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, shadowStrength);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, shadowXOffset);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, shadowYOffset);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, shadowColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, onShow);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, onHide);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, localImagePath);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, serverImagePath);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, localCompilePath);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, serverIncludePath);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, loaderFile);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, snippetsFile);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, (int) behaviorFlags);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, showTimer);
if (!success) {
return false;
}
success = Ox2C5.WriteInt16Boolean(stream, includeScript);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, (int) serverEvents);
if (!success) {
return false;
}
success = Ox2C5.WriteInt16Boolean(stream, overlayIEObjects);
if (!success) {
return false;
}
success = buttonFont.Save(stream);
if (!success) {
return false;
}
success = menuBar.WriteToStream(stream);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, generatedPrefix);
if (!success) {
return false;
}
success = Ox2C5.WriteInt16Boolean(stream, hideOnMouseOut);
if (!success) {
return false;
}
// Groups.Counter is written at the same position from which ReadState restores it for streams of
// build 65 or later, so its value survives a save and load round trip.
int counter = groups.Counter;
success = Ox2C5.WriteInt32(stream, counter);
if (!success) {
return false;
}
success = Ox2C5.WriteInt16Boolean(stream, scrollEnabled);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, scrollUpEnabledImage);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, scrollUpActiveImage);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, scrollDownEnabledImage);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, scrollDownActiveImage);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, localURLPath);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, (int) docType);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, selectedHighlightColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, selectedShadowColor);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, selectedBackgroundImage);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, accessorKeyCode);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, (int) accessorModifier);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, dataSourceID);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, mouseCursor);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32(stream, (int) popupMode);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, groupSelected);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, name);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, basicHTMLFile);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, modernDHTMLFile);
if (!success) {
return false;
}
success = Ox2C5.WriteString(stream, coreLibraryFile);
if (!success) {
return false;
}
success = Ox2C5.WriteInt16Boolean(stream, instanceScript);
if (!success) {
return false;
}
return true;
}
/// <summary>
/// Applies one setting given as text; ReadXml uses it for the WebMenu element's attributes. It
/// switches on the first character and then compares exact, case-sensitive names. An unknown name
/// or a null argument is ignored. Values go through the public setters, so their range checks
/// apply, and Convert or Enum.Parse throw on malformed text. Example: ("BorderSize", "3") parses 3,
/// and the BorderSize setter then throws because it accepts only 0 to 2.
/// </summary>
private void SetProperty(string propertyName, string propertyValue)
{
if (propertyName == null || propertyValue == null) {
return;
}
// An empty propertyName makes this index throw. ReadXml wraps each call in its own catch, so such
// a failure skips only that attribute.
switch (propertyName[0]) {
case 'A': {
if (propertyName == "AccessorKeyCode") {
AccessorKeyCode = Convert.ToInt32(propertyValue);
return;
}
if (propertyName != "AccessorModifier")
return;
// Enum.Parse accepts a member name as written, or a numeric string. The AccessorModifier setter
// then rejects any result outside 0 to 7.
AccessorModifier = (AccessorModifierConstants) Enum.Parse(accessorModifier.GetType(), propertyValue);
return;
}
case 'B': {
if (propertyName == "BackgroundColor") {
BackgroundColor = propertyValue;
return;
}
if (propertyName == "BackgroundImage") {
BackgroundImage = propertyValue;
return;
}
if (propertyName == "BasicHTMLFile") {
BasicHTMLFile = propertyValue;
return;
}
if (propertyName == "BehaviorFlags") {
// Enum.Parse also accepts a comma-separated list of member names and combines them, so a combined
// flag value written out as text can be read back.
BehaviorFlags = (BehaviorConstants) Enum.Parse(behaviorFlags.GetType(), propertyValue);
return;
}
if (propertyName != "BorderSize")
return;
BorderSize = Convert.ToInt32(propertyValue);
return;
}
case 'C': {
if (propertyName != "CoreLibraryFile")
return;
CoreLibraryFile = propertyValue;
return;
}
case 'D': {
// DataSourceID is assigned to the field directly, so no setter processing is applied to this
// value.
if (propertyName == "DataSourceID") {
dataSourceID = propertyValue;
return;
}
if (propertyName == "DisabledTextColor") {
DisabledTextColor = propertyValue;
return;
}
if (propertyName != "DocType")
return;
DocType = (DocTypeConstants) Enum.Parse(docType.GetType(), propertyValue);
return;
}
case 'E': {
if (propertyName != "Effect")
return;
Effect = (EffectConstants) Enum.Parse(effect.GetType(), propertyValue);
return;
}
case 'G': {
if (propertyName == "GeneratedPrefix") {
GeneratedPrefix = propertyValue;
return;
}
if (propertyName != "GroupSelected")
return;
GroupSelected = propertyValue;
return;
}
case 'H': {
// Convert.ToBoolean accepts "True" or "False" in any letter case and throws on other text such as
// "1" or "yes".
if (propertyName == "HideOnMouseOut") {
HideOnMouseOut = Convert.ToBoolean(propertyValue);
return;
}
if (propertyName == "HideSelectBoxes") {
HideSelectBoxes = Convert.ToBoolean(propertyValue);
return;
}
if (propertyName != "HideTimer")
return;
HideTimer = Convert.ToInt32(propertyValue);
return;
}
case 'I': {
if (propertyName == "IncludeScript") {
IncludeScript = Convert.ToBoolean(propertyValue);
return;
}
if (propertyName == "InnerHighlightColor") {
InnerHighlightColor = propertyValue;
return;
}
if (propertyName == "InnerShadowColor") {
InnerShadowColor = propertyValue;
return;
}
if (propertyName == "InsertHandlers") {
InsertHandlers = Convert.ToBoolean(propertyValue);
return;
}
if (propertyName != "InstanceScript")
return;
InstanceScript = Convert.ToBoolean(propertyValue);
return;
}
case 'L': {
if (propertyName == "LoaderFile") {
LoaderFile = propertyValue;
return;
}
if (propertyName == "LocalCompilePath") {
LocalCompilePath = propertyValue;
return;
}
if (propertyName == "LocalImagePath") {
LocalImagePath = propertyValue;
return;
}
if (propertyName != "LocalURLPath")
return;
LocalURLPath = propertyValue;
return;
}
case 'M': {
if (propertyName == "MaxTextLength") {
MaxTextLength = Convert.ToInt32(propertyValue);
return;
}
if (propertyName == "ModernDHTMLFile") {
ModernDHTMLFile = propertyValue;
return;
}
if (propertyName != "MouseCursor")
return;
MouseCursor = propertyValue;
return;
}
case 'N': {
if (propertyName != "Name")
return;
Name = propertyValue;
return;
}
case 'O': {
if (propertyName == "OnHide") {
OnHide = propertyValue;
return;
}
if (propertyName == "OnShow") {
OnShow = propertyValue;
return;
}
if (propertyName == "OuterHighlightColor") {
OuterHighlightColor = propertyValue;
return;
}
if (propertyName == "OuterShadowColor") {
OuterShadowColor = propertyValue;
return;
}
if (propertyName != "OverlayIEObjects")
return;
OverlayIEObjects = Convert.ToBoolean(propertyValue);
return;
}
case 'P': {
if (propertyName == "PopupIcon") {
PopupIcon = propertyValue;
return;
}
if (propertyName != "PopupMode")
return;
PopupMode = (PopupModeConstants) Enum.Parse(popupMode.GetType(), propertyValue);
return;
}
case 'S': {
if (propertyName == "ScrollDownActiveImage") {
ScrollDownActiveImage = propertyValue;
return;
}
if (propertyName == "ScrollDownEnabledImage") {
ScrollDownEnabledImage = propertyValue;
return;
}
if (propertyName == "ScrollEnabled") {
ScrollEnabled = Convert.ToBoolean(propertyValue);
return;
}
if (propertyName == "ScrollUpActiveImage") {
ScrollUpActiveImage = propertyValue;
return;
}
if (propertyName == "ScrollUpEnabledImage") {
ScrollUpEnabledImage = propertyValue;
return;
}
if (propertyName == "SelectedBackgroundImage") {
SelectedBackgroundImage = propertyValue;
return;
}
if (propertyName == "SelectedColor") {
SelectedColor = propertyValue;
return;
}
if (propertyName == "SelectedHighlightColor") {
SelectedHighlightColor = propertyValue;
return;
}
if (propertyName == "SelectedPopupIcon") {
SelectedPopupIcon = propertyValue;
return;
}
if (propertyName == "SelectedShadowColor") {
SelectedShadowColor = propertyValue;
return;
}
if (propertyName == "SelectedTextColor") {
SelectedTextColor = propertyValue;
return;
}
if (propertyName == "ServerEvents") {
ServerEvents = (ServerEventsConstants) Enum.Parse(serverEvents.GetType(), propertyValue);
return;
}
if (propertyName == "ServerImagePath") {
ServerImagePath = propertyValue;
return;
}
if (propertyName == "ServerIncludePath") {
ServerIncludePath = propertyValue;
return;
}
if (propertyName == "ShadowColor") {
ShadowColor = propertyValue;
return;
}
if (propertyName == "ShadowEnabled") {
ShadowEnabled = Convert.ToBoolean(propertyValue);
return;
}
if (propertyName == "ShadowStrength") {
ShadowStrength = Convert.ToInt32(propertyValue);
return;
}
if (propertyName == "ShadowXOffset") {
ShadowXOffset = Convert.ToInt32(propertyValue);
return;
}
if (propertyName == "ShadowYOffset") {
ShadowYOffset = Convert.ToInt32(propertyValue);
return;
}
if (propertyName == "ShowTimer") {
ShowTimer = Convert.ToInt32(propertyValue);
return;
}
if (propertyName != "SnippetsFile")
return;
SnippetsFile = propertyValue;
return;
}
case 'Z': {
if (propertyName != "ZIndex")
return;
ZIndex = Convert.ToInt32(propertyValue);
return;
}
default: return;
}
}
/// <summary>
/// Reads Item elements into the given group until the closing Group tag. Each item's attributes go
/// to Item.SetAttribute one at a time, and an attribute that throws is skipped without affecting
/// the others. A non-empty Item element hands the reader to Item.ReadXml for its content. Returns
/// false only when Items.Add or Item.ReadXml fails.
/// </summary>
private bool ReadItems(XmlTextReader reader, Group group)
{
while (reader.Read()) {
if (reader.IsStartElement("Item")) {
// IsEmptyElement has to be read here, before MoveToNextAttribute moves the reader onto an
// attribute node, where the property no longer describes the element.
bool isEmpty = reader.IsEmptyElement;
Items items = group.Items;
Item item = items.Add();
if (item == null) {
return false;
}
while (reader.MoveToNextAttribute()) {
try {
item.SetAttribute(reader.Name, reader.Value);
}
catch {
}
}
if (!isEmpty) {
bool success = item.ReadXml(reader);
if (!success) {
return false;
}
}
}
// IsEndElement ends the loop at the closing tag of the enclosing element, so each nesting level reads
// only its own children.
if (Ox2C5.IsEndElement(reader, "Group")) {
break;
}
}
return true;
}
/// <summary>
/// Follows the same pattern one level up. Each Group element becomes a new group, its attributes go
/// to Group.SetProperty with per-attribute error skipping, and a non-empty element's Item children
/// are read by ReadItems. Groups are appended to whatever the collection already holds; nothing
/// here clears it, so loading twice doubles the groups.
/// </summary>
private bool ReadGroups(XmlTextReader reader)
{
while (reader.Read()) {
if (reader.IsStartElement("Group")) {
bool isEmpty = reader.IsEmptyElement;
Group group = groups.Add();
if (group == null) {
return false;
}
while (reader.MoveToNextAttribute()) {
try {
group.SetProperty(reader.Name, reader.Value);
}
catch {
}
}
if (!isEmpty) {
bool success = ReadItems(reader, group);
if (!success) {
return false;
}
}
}
if (Ox2C5.IsEndElement(reader, "WebMenu")) {
break;
}
}
return true;
}
/// <summary>
/// Finds the WebMenu element, routes each of its attributes by name prefix, then reads its groups.
/// Prefixed names are stripped before they are passed on: MenuBar-, ButtonFont- and ItemFont-
/// remove 8, 11 and 9 characters, so ItemFont-Name arrives as Name. An attribute that throws is
/// skipped silently. Returns true even when the document has no WebMenu element; false comes only
/// from ReadGroups.
/// </summary>
private bool ReadXml(XmlTextReader reader)
{
int counter = 0;
while (reader.Read()) {
if (reader.IsStartElement("WebMenu")) {
bool isEmpty = reader.IsEmptyElement;
while (reader.MoveToNextAttribute()) {
try {
string attributeName = reader.Name;
if (attributeName.StartsWith("MenuBar-")) {
menuBar.AssignFromAttribute(attributeName.Substring(8), reader.Value);
}
else if (attributeName.StartsWith("ButtonFont-")) {
buttonFont.SetProperty(attributeName.Substring(11), reader.Value);
}
else if (attributeName.StartsWith("ItemFont-")) {
itemFont.SetProperty(attributeName.Substring(9), reader.Value);
}
else if (attributeName == "Groups-Counter") {
// The counter is held in a local and applied only after all groups have been read. A document
// without this attribute leaves Counter at 0 afterwards, whatever value it had before.
counter = Convert.ToInt32(reader.Value);
}
else {
SetProperty(attributeName, reader.Value);
}
}
catch {
}
}
// A self-closing WebMenu element has neither groups nor an end tag, so the loop stops here and
// ReadGroups is never called.
if (isEmpty) {
break;
}
bool success = ReadGroups(reader);
if (!success) {
return false;
}
}
if (Ox2C5.IsEndElement(reader, "WebMenu")) {
break;
}
}
groups.Counter = counter;
return true;
}
/// <summary>
/// Writes one WebMenu element. Its attributes carry every scalar setting, named exactly as
/// SetProperty matches them, and Group and Item child elements follow. All attributes, including
/// those that menuBar, buttonFont and itemFont write, must come before the first child element,
/// because an XmlWriter cannot add attributes once element content has started. Each helper call
/// passes the value, the attribute name and a default value.
/// </summary>
private bool WriteXml(XmlTextWriter writer)
{
// These settings also apply to a writer the caller supplies through SaveXml(XmlTextWriter), since
// the same instance is used.
writer.Formatting = Formatting.Indented;
writer.WriteStartDocument();
writer.WriteStartElement("WebMenu");
bool success = Ox2C5.WriteInt32Attribute(writer, accessorKeyCode, "AccessorKeyCode", 0);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, accessorModifier.ToString(), "AccessorModifier", "None");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, backgroundColor, "BackgroundColor", "#d4d0c8");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, backgroundImage, "BackgroundImage", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, basicHTMLFile, "BasicHTMLFile", "basic.js");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, behaviorFlags.ToString(), "BehaviorFlags", "None");
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, borderSize, "BorderSize", 2);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, coreLibraryFile, "CoreLibraryFile", "webmenu.js");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, dataSourceID, "DataSourceID", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, disabledTextColor, "DisabledTextColor", "#808080");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, docType.ToString(), "DocType", "None");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, effect.ToString(), "Effect", "None");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, generatedPrefix, "GeneratedPrefix", "cswm");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, groupSelected, "GroupSelected", "");
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, hideOnMouseOut, "HideOnMouseOut", true);
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, hideSelectBoxes, "HideSelectBoxes", false);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, hideTimer, "HideTimer", 350);
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, includeScript, "IncludeScript", false);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, innerHighlightColor, "InnerHighlightColor", "#ffffff");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, innerShadowColor, "InnerShadowColor", "#808080");
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, insertHandlers, "InsertHandlers", true);
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, instanceScript, "InstanceScript", false);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, loaderFile, "LoaderFile", "loader.js");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, localCompilePath, "LocalCompilePath", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, localImagePath, "LocalImagePath", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, localURLPath, "LocalURLPath", "");
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, maxTextLength, "MaxTextLength", 0);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, modernDHTMLFile, "ModernDHTMLFile", "modern.js");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, mouseCursor, "MouseCursor", "default");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, name, "Name", "WebMenu1");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, onHide, "OnHide", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, onShow, "OnShow", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, outerHighlightColor, "OuterHighlightColor", "#d4d0c8");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, outerShadowColor, "OuterShadowColor", "#404040");
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, overlayIEObjects, "OverlayIEObjects", true);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, popupIcon, "PopupIcon", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, PopupMode.ToString(), "PopupMode", "Vertical");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, scrollDownActiveImage, "ScrollDownActiveImage", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, scrollDownEnabledImage, "ScrollDownEnabledImage", "");
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, scrollEnabled, "ScrollEnabled", false);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, scrollUpActiveImage, "ScrollUpActiveImage", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, scrollUpEnabledImage, "ScrollUpEnabledImage", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, selectedBackgroundImage, "SelectedBackgroundImage", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, selectedColor, "SelectedColor", "#0a246a");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, selectedHighlightColor, "SelectedHighlightColor", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, selectedPopupIcon, "SelectedPopupIcon", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, selectedShadowColor, "SelectedShadowColor", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, selectedTextColor, "SelectedTextColor", "#ffffff");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, serverEvents.ToString(), "ServerEvents", "Automatic");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, serverImagePath, "ServerImagePath", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, serverIncludePath, "ServerIncludePath", "");
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, shadowColor, "ShadowColor", "#000000");
if (!success) {
return false;
}
success = Ox2C5.WriteBooleanAttribute(writer, shadowEnabled, "ShadowEnabled", false);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, shadowStrength, "ShadowStrength", 6);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, shadowXOffset, "ShadowXOffset", 4);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, shadowYOffset, "ShadowYOffset", 4);
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, showTimer, "ShowTimer", 350);
if (!success) {
return false;
}
success = Ox2C5.WriteStringAttribute(writer, snippetsFile, "SnippetsFile", "snippets.txt");
if (!success) {
return false;
}
success = Ox2C5.WriteInt32Attribute(writer, zIndex, "ZIndex", 999);
if (!success) {
return false;
}
success = menuBar.WriteXml(writer);
if (!success) {
return false;
}
success = buttonFont.WriteXml(writer);
if (!success) {
return false;
}
success = itemFont.WriteXml(writer);
if (!success) {
return false;
}
// Written as Groups-Counter, which ReadXml matches by its exact name instead of passing it to
// SetProperty.
int counter = groups.Counter;
success = Ox2C5.WriteInt32Attribute(writer, counter, "Groups-Counter", 0);
if (!success) {
return false;
}
for (int groupCount = groups.Count, groupIndex = 0; groupIndex < groupCount; groupIndex++) {
writer.WriteStartElement("Group");
Group group = groups[groupIndex];
success = group.WriteAttributes(writer, null);
if (!success) {
return false;
}
Items items = group.Items;
int itemCount = items.Count;
// Trailing marked items are trimmed as in WriteState, so marker items never reach the XML and the
// saved file holds only the user's items.
for (; itemCount > 0 && items[itemCount - 1].IsMarked(); itemCount--) {
}
for (int itemIndex = 0; itemIndex < itemCount; itemIndex++) {
writer.WriteStartElement("Item");
Item item = items[itemIndex];
success = item.WriteXml(writer, null);
if (!success) {
return false;
}
writer.WriteEndElement();
}
writer.WriteEndElement();
}
writer.WriteEndElement();
writer.WriteEndDocument();
return true;
}
/// <summary>
/// Adjusts the item tree to the current license state just before output. It runs from OnPreRender,
/// RenderMenu and each Generate method, so it must give the same result when called repeatedly. The
/// append branches first check whether a group's last item is already marked, so a second call adds
/// nothing. The replace branch clears and refills on every call. Only top-level groups are changed;
/// submenus are left as they are.
/// </summary>
private void ApplyLicenseState()
{
// A licensed control is demoted to mode 60 when Ox2C5.OxB13 is 0. It then takes the replace branch
// below within this same call.
if (licensed && Ox2C5.OxB13 == 0) {
licensed = false;
licenseMode = 60;
}
if (!licensed) {
// With mode 60 or above, every group is emptied and filled with marker items. The message chosen
// depends on OxB13. The user's items are gone from then on, so WriteState refuses to save.
if (licenseMode >= 60) {
itemsWithdrawn = true;
// The first variant adds three marked items per group and the second adds two. In both, the
// captions and the URL come from Ox2C5.Ox6B4.
if (Ox2C5.OxB13 == 0) {
for (int groupIndex = 0; groupIndex < groups.Count; groupIndex++) {
Group group = groups[groupIndex];
group.Items.Clear();
Item item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("Uif!fwbmvbujpo!qfsjpe=cs?ibt!foefe-!qmfbtf!wjtju;");
item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("xxx/dpbmftzt/dpn");
item.URL = Ox2C5.Ox6B4("iuuq;00xxx/dpbmftzt/dpn");
item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("XfcNfov!ibt!tupqqfe=cs?gvodujpojoh/");
}
}
else {
for (int groupIndex = 0; groupIndex < groups.Count; groupIndex++) {
Group group = groups[groupIndex];
group.Items.Clear();
Item item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("Op!Mjdfotf");
item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("Qmfbtf!tff!zpvs=cs!0?sfhjtusbujpo!f.nbjm/");
}
}
}
else if (licenseMode >= 30) {
// Modes 30 to 59 keep the user's items and append two marked items to each group, the second with
// a URL. Example: a group of 4 items grows to 6 on the first call and stays at 6 afterwards,
// because its last item is then marked.
for (int groupIndex = 0; groupIndex < groups.Count; groupIndex++) {
if (groups[groupIndex].Items.Count == 0 || !groups[groupIndex].Items[groups[groupIndex].Items.Count - 1].IsMarked()) {
Group group = groups[groupIndex];
Item item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("Uif!fwbmvbujpo!qfsjpe=cs?ibt!foefe-!qmfbtf!wjtju;");
item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("xxx/dpbmftzt/dpn");
item.URL = Ox2C5.Ox6B4("iuuq;00xxx/dpbmftzt/dpn");
}
}
}
else if (licenseMode == -1) {
// Mode -1 appends the same two-item shape with a different first caption. Modes 0 to 29, and
// negative modes other than -1, fall through and change nothing.
for (int groupIndex = 0; groupIndex < groups.Count; groupIndex++) {
if (groups[groupIndex].Items.Count == 0 || !groups[groupIndex].Items[groups[groupIndex].Items.Count - 1].IsMarked()) {
Group group = groups[groupIndex];
Item item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("Fwbmvbujpo!Wfstjpo");
item = group.Items.Add();
item.Mark();
item.Caption = Ox2C5.Ox6B4("xxx/dpbmftzt/dpn");
item.URL = Ox2C5.Ox6B4("iuuq;00xxx/dpbmftzt/dpn");
}
}
}
}
}
/// <summary>
/// Sets hiddenMode when UserData is a string equal to a fixed value produced by Ox2C5.Ox6B4. Any
/// other value, including a non-string, leaves hiddenMode as it was, so this method never clears
/// it.
/// </summary>
private void CheckUserData()
{
if (userData is string) {
string option = Ox2C5.Ox6B4("IjefCsboejoh");
if (userData.ToString() == option) {
hiddenMode = true;
}
}
}
/// <summary>
/// Numbers the items depth first across all groups and their submenus. The resulting postback
/// argument is "I" followed by the number. Example: with two plain items followed by an item with a
/// two-item submenu, the submenu items get I3 and I4. Only items of style Normal are counted, and
/// marked items (IsMarked) get no number.
/// </summary>
private void AssignItemHandlers(Group group, bool insertPostBack, ref int itemIndex)
{
// The suffix of every item is cleared first, so a later pass with insertPostBack false removes
// postback calls left by an earlier pass. Items of any other style are skipped entirely, together
// with any submenu they carry. This numbering must stay identical to SearchItemIndex, or a click
// would resolve to the wrong item.
for (int itemCount = group.Items.Count, index = 0; index < itemCount; index++) {
Item item = group.Items[index];
item.SetClickScriptSuffix(null);
if (item.Style == StyleConstants.Normal) {
if (insertPostBack && !item.IsMarked()) {
// GetPostBackEventReference builds the client call that posts back to this control with the given
// argument, for example "I0" for the first numbered item.
item.SetClickScriptSuffix(Page.GetPostBackEventReference(this, "I" + itemIndex.ToString()));
}
if (!item.IsMarked()) {
itemIndex++;
}
Group subGroup = item.Group;
if (subGroup != null) {
AssignItemHandlers(subGroup, insertPostBack, ref itemIndex);
}
}
}
}
/// <summary>
/// Decides whether items get postback calls, then numbers items from 0 across all top-level groups
/// in order. In Automatic mode, calls are emitted only when a ServerItemClick handler is already
/// attached, so a handler added after rendering is not wired. Enabled always emits them, and any
/// other mode emits none but still clears old suffixes. Without a Page, nothing changes.
/// </summary>
private void AssignHandlers()
{
if (Page == null) {
return;
}
bool insertPostBack = false;
if (serverEvents == ServerEventsConstants.Automatic) {
// Events holds the delegates added through the ServerItemClick event. Null means no handler is
// attached yet.
EventHandler handler = Events[Ox2C5.ServerItemClickEvent] as EventHandler;
if (handler != null) {
insertPostBack = true;
}
}
else if (serverEvents == ServerEventsConstants.Enabled) {
insertPostBack = true;
}
int groupCount = groups.Count;
int itemIndex = 0;
for (int index = 0; index < groupCount; index++) {
AssignItemHandlers(groups[index], insertPostBack, ref itemIndex);
}
}
/// <summary>
/// Walks the tree in the same order as AssignItemHandlers and carries the running number in
/// itemIndex across groups. It stops at the first item whose number equals targetIndex. When that
/// number is never reached, it returns false and leaves foundItem unchanged.
/// </summary>
private bool SearchItemIndex(int targetIndex, Group group, ref Item foundItem, ref int itemIndex)
{
for (int itemCount = group.Items.Count, index = 0; index < itemCount; index++) {
Item item = group.Items[index];
if (item.Style == StyleConstants.Normal) {
// The number is compared before it is incremented, which matches the way AssignItemHandlers uses
// the number before incrementing it. Marked items carry no number, so they never match.
if (targetIndex == itemIndex && !item.IsMarked()) {
foundItem = item;
return true;
}
if (!item.IsMarked()) {
itemIndex++;
}
Group subGroup = item.Group;
if (subGroup != null) {
bool found = SearchItemIndex(targetIndex, subGroup, ref foundItem, ref itemIndex);
if (found) {
return true;
}
}
}
}
return false;
}
/// <summary>
/// Starts numbering at 0 and searches each top-level group in turn. Because itemIndex is passed by
/// ref, the numbers continue from one group to the next. Example: when the first group holds 2
/// numbered items and no submenus, targetIndex 2 resolves to the first item of the second group.
/// </summary>
private void FindItemByIndex(int targetIndex, ref Item foundItem)
{
int groupCount = groups.Count;
int itemIndex = 0;
for (int index = 0; index < groupCount; index++) {
bool found = SearchItemIndex(targetIndex, groups[index], ref foundItem, ref itemIndex);
if (found) {
return;
}
}
}
/// <summary>
/// Extracts one value from the control's inline style attribute, for use by OnPreRender. Both
/// strings are lowercased and the first occurrence of the name is found. Leading colons and spaces
/// are then skipped, and characters are collected until "px", a semicolon or a quote. Example: the
/// style "position:absolute; LEFT: 120px; TOP:40px" with "LEFT" yields "120". Returns null when the
/// name, the attributes or the style attribute is missing.
/// </summary>
private string GetStyleValue(string styleName)
{
string result = null;
if (Ox2C5.IsNullOrEmpty(styleName)) {
return result;
}
if (Attributes.Count == 0) {
return result;
}
String style = Attributes["style"];
if (Ox2C5.IsNullOrEmpty(style)) {
return result;
}
style = style.ToLower();
int position = style.IndexOf(styleName.ToLower());
if (position == -1) {
return result;
}
// The loop stops one character before the end so that style[index + 1] in the px test stays within
// the string.
for (int index = position + styleName.Length; index < style.Length - 1; index++) {
if (result == null) {
if (style[index] != ':' && style[index] != ' ') {
result = style[index].ToString();
}
}
else {
if (style[index] == 'p' && style[index + 1] == 'x' || style[index] == ';' || style[index] == '"') {
break;
}
result = result + style[index];
}
}
return result;
}
/// <summary>
/// Overwrites type based on the user agent. MSIE followed by a version beginning 7, 8, 9 or 10, or
/// any agent containing Gecko or Presto, gives ModernDHTML; every other known agent gives
/// BasicHTML. The value passed in survives only when no user agent is available, so whenever a
/// request is present, the type argument of the Generate methods is replaced by the detected one.
/// </summary>
private void DetectBrowser(ref GenerateConstants type)
{
if (Ox2C5.IsNullOrEmpty(userAgent)) {
if (Page == null) {
return;
}
// Page.Request is read only while userAgent is null or empty. The result is cached in the field,
// so later calls on the same control skip this lookup.
userAgent = Page.Request.UserAgent;
if (Ox2C5.IsNullOrEmpty(userAgent)) {
return;
}
}
int msiePosition = userAgent.IndexOf("MSIE");
int geckoPosition = userAgent.IndexOf("Gecko");
int prestoPosition = userAgent.IndexOf("Presto");
/* Internet Explorer - 7.x */
if (msiePosition != -1 && userAgent.Length - msiePosition > 5 && userAgent[msiePosition + 5] == '7') {
type = GenerateConstants.ModernDHTML;
}
/* Internet Explorer - 8.0 */
else if (msiePosition != -1 && userAgent.Length - msiePosition > 5 && userAgent[msiePosition + 5] == '8') {
type = GenerateConstants.ModernDHTML;
}
/* Internet Explorer - 9.0 */
else if (msiePosition != -1 && userAgent.Length - msiePosition > 5 && userAgent[msiePosition + 5] == '9') {
type = GenerateConstants.ModernDHTML;
}
/* Internet Explorer - 10.0 */
else if (msiePosition != -1 && userAgent.Length - msiePosition > 6 && userAgent[msiePosition + 5] == '1' && userAgent[msiePosition + 6] == '0') {
type = GenerateConstants.ModernDHTML;
}
/* Other Web Browsers */
else if (geckoPosition != -1 || prestoPosition != -1) {
type = GenerateConstants.ModernDHTML;
}
else {
type = GenerateConstants.BasicHTML;
}
}
/// <summary>
/// Emits the menu as JavaScript that calls document.write twice: once for a style block and once
/// for the menu HTML. Unless instance is true, the library script from MenuRenderer.WriteScript is
/// written between the two calls. ScriptWriter's escaping is switched on only while MenuRenderer
/// writes, so the quotes that open and close the document.write strings are written literally.
/// </summary>
private void WriteScript(GenerateConstants type, bool instance, ScriptWriter writer)
{
writer.Write("document.write(\"<style type=\\\"text/css\\\">");
writer.SetEscaping(true);
MenuRenderer.WriteStyles(this, writer);
writer.SetEscaping(false);
writer.Write("</style>\");\r\n");
if (!instance) {
MenuRenderer.WriteScript(this, type, writer);
}
writer.Write("\r\ndocument.write(\"");
writer.SetEscaping(true);
MenuRenderer.WriteHtml(this, type, writer);
writer.SetEscaping(false);
writer.Write("\");\r\n");
}
/// <summary>
/// The order matters here: ApplyLicenseState runs before AssignHandlers, so marker items already
/// exist when numbering happens, and being marked, they receive no number. InstanceScript takes
/// precedence over IncludeScript. With both false, the menu is written inline as a style block plus
/// HTML and relies on the script block registered in OnPreRender.
/// </summary>
private void RenderMenu(ScriptWriter writer)
{
GenerateConstants type = GenerateConstants.BasicHTML;
DetectBrowser(ref type);
ApplyLicenseState();
AssignHandlers();
if (instanceScript) {
/* Instance */
WriteScript(type, true, writer);
}
else if (includeScript) {
/* Include */
WriteScript(type, false, writer);
}
else {
/* Inline */
writer.Write("\r\n<style type=\"text/css\">");
MenuRenderer.WriteStyles(this, writer);
writer.Write("</style>");
MenuRenderer.WriteHtml(this, type, writer);
}
}
/// <summary>
/// A depth-first search that checks the group itself first, then each item's submenu in order. The
/// first exact, case-sensitive ID match wins, and a group with a null ID never matches.
/// </summary>
private Group FindGroupIn(Group group, string identifier)
{
if (group == null || identifier == null) {
return null;
}
string groupId = group.ID;
if (groupId != null && groupId == identifier) {
return group;
}
Items items = group.Items;
for (int itemCount = items.Count, index = 0; index < itemCount; index++) {
Item item = items[index];
Group subGroup = item.Group;
if (subGroup != null) {
Group found = FindGroupIn(subGroup, identifier);
if (found != null) {
return found;
}
}
}
return null;
}
/// <summary>
/// Each item's own ID is checked before its submenu is searched, so a matching item takes
/// precedence over a match deeper inside its own submenu.
/// </summary>
private Item FindItemIn(Group group, string identifier)
{
if (group == null || identifier == null) {
return null;
}
Items items = group.Items;
for (int itemCount = items.Count, index = 0; index < itemCount; index++) {
Item item = items[index];
string itemId = item.ID;
if (itemId != null && itemId == identifier) {
return item;
}
Group subGroup = item.Group;
if (subGroup != null) {
Item found = FindItemIn(subGroup, identifier);
if (found != null) {
return found;
}
}
}
return null;
}
/// <summary>
/// The child is matched by reference, not by ID, so an item is found only if that exact object is
/// in the tree. The result is the group whose Items collection holds it.
/// </summary>
private Group FindParentGroupIn(Group group, Item child)
{
if (group == null || child == null) {
return null;
}
Items items = group.Items;
for (int itemCount = items.Count, index = 0; index < itemCount; index++) {
Item item = items[index];
if (item == child) {
return group;
}
Group subGroup = item.Group;
if (subGroup != null) {
Group found = FindParentGroupIn(subGroup, child);
if (found != null) {
return found;
}
}
}
return null;
}
/// <summary>
/// Returns the item whose Group property is the given group object. A group that is not attached to
/// any item, such as a plain top-level group, yields null.
/// </summary>
private Item FindParentItemIn(Group group, Group child)
{
if (group == null || child == null) {
return null;
}
Items items = group.Items;
for (int itemCount = items.Count, index = 0; index < itemCount; index++) {
Item item = items[index];
Group subGroup = item.Group;
if (subGroup != null) {
if (subGroup == child) {
return item;
}
Item found = FindParentItemIn(subGroup, child);
if (found != null) {
return found;
}
}
}
return null;
}
/// <summary>
/// Registers the library script once per page under a key built from the type's full name, so
/// several menus of this type on one page share one block. It requests ModernDHTML, but
/// GenerateJavaScript replaces that request with the detected type whenever a user agent is known.
/// GenerateJavaScript also runs ApplyLicenseState.
/// </summary>
private void RegisterScriptBlock()
{
if (Page == null) {
return;
}
Type type = this.GetType();
string key = string.Format("{0}.js", type.FullName);
if (!Page.IsClientScriptBlockRegistered(key)) {
string script = GenerateJavaScript(GenerateConstants.ModernDHTML);
string block = "\r\n<script type=\"text/javascript\">" + script + "</script>";
Page.RegisterClientScriptBlock(key, block);
}
}
/// <summary>
/// Design mode is taken from forceDesignMode first, then from the control's own Site, then from the
/// page's Site. When neither site exists, the result is false.
/// </summary>
internal bool IsDesignMode()
{
if (forceDesignMode) {
return true;
}
if (Site == null) {
if (Page == null) {
return false;
}
if (Page.Site == null) {
return false;
}
return Page.Site.DesignMode;
}
else {
return Site.DesignMode;
}
}
internal bool IsLicensed()
{
return licensed;
}
internal bool IsHiddenMode()
{
return hiddenMode;
}
internal bool IsOptionEnabled()
{
return false;
}
internal bool IsSecondaryOptionEnabled()
{
return false;
}
/// <summary>
/// One of the LicenseValidator callbacks that CheckLicense passes to Ox2C5.OxEA9. It folds the
/// UTF-8 bytes of first, then of second, into a 32-bit integer. For each byte, it multiplies by an
/// amount that depends on the byte and on whether it is odd, then XORs in a constant, and adds a
/// small number when the result is odd. Returns false when either string is null or first encodes
/// to fewer than 3 bytes.
/// </summary>
internal bool ComputeLicenseHash1(string first, string second, ref uint hash)
{
if (first == null || second == null) {
return false;
}
Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(first);
int length = bytes.Length;
if (length < 3) {
return false;
}
int value = 525169288;
for (int index = 0; index < length; index++) {
byte current = bytes[index];
if (current % 2 != 0) {
value *= 53 + current;
value ^= 1059264871;
}
else {
value *= 143 - current;
value ^= 763942038;
}
// For a negative odd value, value % 2 is -1, so the != 0 test catches odd values of either sign.
if (value % 2 != 0) {
value += 61;
}
}
bytes = System.Text.Encoding.UTF8.GetBytes(second);
length = bytes.Length;
for (int index = 0; index < length; index++) {
byte current = bytes[index];
if (current % 2 != 0) {
value *= 153 + current;
value ^= 781295474;
}
else {
value *= 25 + current;
value ^= 662792891;
}
if (value % 2 != 0) {
value += 107;
}
}
// Masking with 2147483647 clears bit 31, so the hash lies between 0 and 2147483647. For example, a
// final value of -1 becomes 2147483647.
hash = (uint) value & 2147483647;
return true;
}
/// <summary>
/// Uses the same scheme as ComputeLicenseHash1 with a different start value, different multipliers,
/// XOR constants and additions. The result is likewise limited to 31 bits.
/// </summary>
internal bool ComputeLicenseHash2(string first, string second, ref uint hash)
{
if (first == null || second == null) {
return false;
}
Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(first);
int length = bytes.Length;
if (length < 3) {
return false;
}
int value = 1375122682;
for (int index = 0; index < length; index++) {
byte current = bytes[index];
if (current % 2 != 0) {
value *= 199 + current;
value ^= 640283208;
}
else {
value *= 209 - current;
value ^= 866729983;
}
if (value % 2 != 0) {
value += 163;
}
}
bytes = System.Text.Encoding.UTF8.GetBytes(second);
length = bytes.Length;
for (int index = 0; index < length; index++) {
byte current = bytes[index];
if (current % 2 != 0) {
value *= 89 + current;
value ^= 1523736462;
}
else {
value *= 149 + current;
value ^= 1173232044;
}
if (value % 2 != 0) {
value += 209;
}
}
hash = (uint) value & 2147483647;
return true;
}
/// <summary>
/// Uses the same scheme again, but reads each byte as sbyte, so UTF-8 bytes of 128 and above take
/// negative values; for example, 0xC3 becomes -61 and still counts as odd.
/// </summary>
internal bool ComputeLicenseHash3(string first, string second, ref uint hash)
{
if (first == null || second == null) {
return false;
}
Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(first);
int length = bytes.Length;
if (length < 3) {
return false;
}
int value = 1576706602;
for (int index = 0; index < length; index++) {
sbyte current = (sbyte) bytes[index];
if (current % 2 != 0) {
value *= 87 + current;
value ^= 2109194237;
}
else {
value *= 99 - current;
value ^= 2004794237;
}
if (value % 2 != 0) {
value += 31;
}
}
bytes = System.Text.Encoding.UTF8.GetBytes(second);
length = bytes.Length;
for (int index = 0; index < length; index++) {
sbyte current = (sbyte) bytes[index];
if (current % 2 != 0) {
value *= 197 + current;
value ^= 2004803319;
}
else {
value *= 11 + current;
value ^= 2104999645;
}
if (value % 2 != 0) {
value += 55;
}
}
hash = (uint) value & 2147483647;
return true;
}
/// <summary>
/// Works in uint with sbyte input, so each multiplier is cast to uint. A negative sum such as 67 -
/// 100 wraps to a very large unsigned multiplier. No mask is applied, so all 32 bits reach the
/// caller.
/// </summary>
internal bool ComputeLicenseHash4(string first, string second, ref uint hash)
{
if (first == null || second == null) {
return false;
}
Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(first);
int length = bytes.Length;
if (length < 3) {
return false;
}
uint value = 895916090;
for (int index = 0; index < length; index++) {
sbyte current = (sbyte) bytes[index];
if (current % 2 != 0) {
value *= (uint) (151 + current);
value ^= 3957059583;
}
else {
value *= (uint) (67 - current);
value ^= 3219906027;
}
if (value % 2 != 0) {
value += 81;
}
}
bytes = System.Text.Encoding.UTF8.GetBytes(second);
length = bytes.Length;
for (int index = 0; index < length; index++) {
sbyte current = (sbyte) bytes[index];
if (current % 2 != 0) {
value *= (uint) (221 + current);
value ^= 3741040603;
}
else {
value *= (uint) (179 + current);
value ^= 3688857047;
}
if (value % 2 != 0) {
value += 19;
}
}
hash = value;
return true;
}
/// <summary>
/// Like ComputeLicenseHash4, except that the addition happens when the value is even rather than
/// odd. Because every added constant is odd, each step leaves the value odd.
/// </summary>
internal bool ComputeLicenseHash5(string first, string second, ref uint hash)
{
if (first == null || second == null) {
return false;
}
Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(first);
int length = bytes.Length;
if (length < 3) {
return false;
}
uint value = 2842787963;
for (int index = 0; index < length; index++) {
sbyte current = (sbyte) bytes[index];
if (current % 2 != 0) {
value *= (uint) (235 + current);
value ^= 3690978747;
}
else {
value *= (uint) (11 - current);
value ^= 4025413367;
}
if (value % 2 == 0) {
value += 33;
}
}
bytes = System.Text.Encoding.UTF8.GetBytes(second);
length = bytes.Length;
for (int index = 0; index < length; index++) {
sbyte current = (sbyte) bytes[index];
if (current % 2 != 0) {
value *= (uint) (11 + current);
value ^= 3958226365;
}
else {
value *= (uint) (141 + current);
value ^= 2075638719;
}
if (value % 2 == 0) {
value += 87;
}
}
hash = value;
return true;
}
/// <summary>
/// Identical to ComputeLicenseHash1 up to the final step, which adds 774499044 before the 31-bit
/// mask. Since that constant is not a multiple of 2^31, the result always differs from
/// ComputeLicenseHash1's for the same input.
/// </summary>
internal bool ComputeLicenseHash6(string first, string second, ref uint hash)
{
if (first == null || second == null) {
return false;
}
Byte[] bytes = System.Text.Encoding.UTF8.GetBytes(first);
int length = bytes.Length;
if (length < 3) {
return false;
}
int value = 525169288;
for (int index = 0; index < length; index++) {
byte current = bytes[index];
if (current % 2 != 0) {
value *= 53 + current;
value ^= 1059264871;
}
else {
value *= 143 - current;
value ^= 763942038;
}
if (value % 2 != 0) {
value += 61;
}
}
bytes = System.Text.Encoding.UTF8.GetBytes(second);
length = bytes.Length;
for (int index = 0; index < length; index++) {
byte current = bytes[index];
if (current % 2 != 0) {
value *= 153 + current;
value ^= 781295474;
}
else {
value *= 25 + current;
value ^= 662792891;
}
if (value % 2 != 0) {
value += 107;
}
}
value += 774499044;
hash = (uint) value & 2147483647;
return true;
}
/// <summary>
/// Does nothing once the control is licensed. Otherwise it tries six product keys in turn, each
/// paired with its own hash callback, and stops at the first one that Ox2C5.OxEA9 accepts for the
/// current userData. Success sets licensed to true and the mode to 0. It runs in the constructor,
/// while userData is still null, and again each time UserData is set.
/// </summary>
internal void CheckLicense()
{
if (licensed) {
return;
}
string productKey = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]DTXfcNfov/OFU");
LicenseValidator hashMethod = new LicenseValidator(ComputeLicenseHash5);
bool success = Ox2C5.OxEA9(productKey, 7, userData, hashMethod);
if (!success) {
// Each later key is tried only while every earlier attempt has failed, so the order of these
// blocks decides which hash callback is used when several keys would match.
productKey = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]DTObwjhbujpoVJ/OFU");
hashMethod = new LicenseValidator(ComputeLicenseHash4);
success = Ox2C5.OxEA9(productKey, 7, userData, hashMethod);
}
if (!success) {
productKey = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]DTFouTvjuf");
hashMethod = new LicenseValidator(ComputeLicenseHash3);
success = Ox2C5.OxEA9(productKey, 7, userData, hashMethod);
}
if (!success) {
productKey = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]VJFohjoft/BTQ/OFU");
hashMethod = new LicenseValidator(ComputeLicenseHash2);
success = Ox2C5.OxEA9(productKey, 7, userData, hashMethod);
}
if (!success) {
productKey = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]VJFohjoft/Dpnqmfuf");
hashMethod = new LicenseValidator(ComputeLicenseHash1);
success = Ox2C5.OxEA9(productKey, 7, userData, hashMethod);
}
if (!success) {
productKey = Ox2C5.Ox6B4("Tpguxbsf]Dpbmftzt]XNDpnqmfuf");
hashMethod = new LicenseValidator(ComputeLicenseHash6);
success = Ox2C5.OxEA9(productKey, 7, userData, hashMethod);
}
if (!success) {
// A licenseMode of 0 is kept after a failed check. Any other mode is replaced by the value that
// Assistant.GetTrialDays returns.
if (licenseMode == 0) {
return;
}
string licenseKey = Ox2C5.Ox6B4("Mjdfotft]3G5388FD.D324.5886.9DGF.C14DGG7CEBGE");
licenseMode = Assistant.GetTrialDays(licenseKey, 237);
return;
}
licensed = true;
licenseMode = 0;
}
/// <summary>
/// Writes only the groups and their items, with no WebMenu wrapper, so a caller can embed them in
/// another document. A non-empty prefix is placed in front of both element names and is also handed
/// to the group and item writers; prefix "Menu" gives MenuGroup and MenuItem elements. Returns
/// false when there are no groups, without writing anything. Trailing marked items are left out, as
/// in WriteXml.
/// </summary>
internal bool WriteGroupsXml(XmlTextWriter writer, string prefix)
{
int groupCount = groups.Count;
if (groupCount == 0) {
return false;
}
String groupElement = "Group";
if (!Ox2C5.IsNullOrEmpty(prefix)) {
groupElement = prefix + groupElement;
}
String itemElement = "Item";
if (!Ox2C5.IsNullOrEmpty(prefix)) {
itemElement = prefix + itemElement;
}
for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
writer.WriteStartElement(groupElement);
Group group = groups[groupIndex];
bool success = group.WriteAttributes(writer, prefix);
if (!success) {
return false;
}
Items items = group.Items;
int itemCount = items.Count;
for (; itemCount > 0 && items[itemCount - 1].IsMarked(); itemCount--) {
}
for (int itemIndex = 0; itemIndex < itemCount; itemIndex++) {
writer.WriteStartElement(itemElement);
Item item = items[itemIndex];
success = item.WriteXml(writer, prefix);
if (!success) {
return false;
}
writer.WriteEndElement();
}
writer.WriteEndElement();
}
return true;
}
/// <summary>
/// The inherited style members below pass straight through to the base class. Browsable(false) and
/// EditorBrowsable(Never) hide them from the property grid and from editor member lists.
/// </summary>
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override string AccessKey
{
get {
return base.AccessKey;
}
set {
base.AccessKey = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public void ApplyStyle(System.Web.UI.WebControls.Style s)
{
base.ApplyStyle(s);
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override Color BackColor
{
get {
return base.BackColor;
}
set {
base.BackColor = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override Color BorderColor
{
get {
return base.BorderColor;
}
set {
base.BorderColor = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override BorderStyle BorderStyle
{
get {
return base.BorderStyle;
}
set {
base.BorderStyle = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override Unit BorderWidth
{
get {
return base.BorderWidth;
}
set {
base.BorderWidth = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public System.Web.UI.WebControls.Style ControlStyle
{
get {
return base.ControlStyle;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public bool ControlStyleCreated
{
get {
return base.ControlStyleCreated;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public void CopyBaseAttributes(WebControl controlSrc)
{
base.CopyBaseAttributes(controlSrc);
}
[
Browsable(false), EditorBrowsable(EditorBrowsableState.Never)
]
public override string CssClass
{
get {
return base.CssClass;
}
set {
base.CssClass = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override bool Enabled
{
get {
return base.Enabled;
}
set {
base.Enabled = value;
}
}
/// <summary>
/// EnableViewState and Visible stay visible in the property grid under the DotNet category; apart
/// from their attributes, they behave exactly like the base members.
/// </summary>
[
Category("DotNet"), Description("Whether the control automatically saves its state for use in round-trips."), DefaultValue(true)
]
public override bool EnableViewState
{
get {
return base.EnableViewState;
}
set {
base.EnableViewState = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override FontInfo Font
{
get {
return base.Font;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override Color ForeColor
{
get {
return base.ForeColor;
}
set {
base.ForeColor = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override Unit Height
{
get {
return base.Height;
}
set {
base.Height = value;
}
}
[
Browsable(false), EditorBrowsable(EditorBrowsableState.Never)
]
public void MergeStyle(System.Web.UI.WebControls.Style s)
{
base.MergeStyle(s);
}
[
Browsable(false), EditorBrowsable(EditorBrowsableState.Never)
]
public override void RenderBeginTag(HtmlTextWriter writer)
{
base.RenderBeginTag(writer);
}
[
Browsable(false), EditorBrowsable(EditorBrowsableState.Never)
]
public override void RenderEndTag(HtmlTextWriter writer)
{
base.RenderEndTag(writer);
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public CssStyleCollection Style
{
get {
return base.Style;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override short TabIndex
{
get {
return base.TabIndex;
}
set {
base.TabIndex = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override string ToolTip
{
get {
return base.ToolTip;
}
set {
base.ToolTip = value;
}
}
[
Category("DotNet"), Description("Indicates whether the control is visible and rendered."), DefaultValue(true)
]
public override bool Visible
{
get {
return base.Visible;
}
set {
base.Visible = value;
}
}
[
EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
]
public override Unit Width
{
get {
return base.Width;
}
set {
base.Width = value;
}
}
/// <summary>
/// Returns about information for the webmenu control.
/// </summary>
[
Browsable(false), Description("Returns about information for the webmenu control.")
]
public virtual string About
{
get {
/* Licensed Or Unlicensed? */
string licenseText;
// The status word depends on licensed, licenseMode and Ox2C5.OxB13, and each word comes from
// Ox2C5.Ox6B4. Modes 0 and -1 have their own words, and any other unlicensed mode uses OxB13 to
// choose between two more.
if (!licensed) {
if (licenseMode == 0) {
licenseText = Ox2C5.Ox6B4("Fwbmvbujpo");
}
else if (licenseMode == -1) {
licenseText = Ox2C5.Ox6B4("Usjbm");
}
else if (Ox2C5.OxB13 == 0) {
licenseText = Ox2C5.Ox6B4("Fyqjsfe");
}
else {
licenseText = Ox2C5.Ox6B4("Op!Mjdfotf");
}
}
else {
licenseText = Ox2C5.Ox6B4("Mjdfotfe");
}
// The framework label is fixed text; only the bit count is measured. IntPtr.Size is 8 in a 64-bit
// process and 4 in a 32-bit one.
string frameworkVersion = "1.x";
string platformBits = "32";
if (System.IntPtr.Size == 8) {
platformBits = "64";
}
// The version, minor and build numbers are literals in this format call, not values read from the
// assembly or from a saved stream.
return string.Format("Norsarex WebMenu for {0}\r\nVersion {1}.{2} - Build {3} ({4})\r\nDesigned for ASP.NET {5} ({6}-bit)\r\nCopyright (c) 2000-2020 Norsarex, Inc.", "ASP.NET", (ushort) 7, (ushort) 0, (ushort) 120, licenseText, frameworkVersion, platformBits);
}
}
/// <summary>
/// Returns/sets the user data of the webmenu control.
/// </summary>
[
Browsable(false),
Description("Returns/sets the user data of the webmenu control.")
]
public virtual object UserData {
get {
return userData;
}
// Each assignment reruns CheckLicense and CheckUserData, so setting the data can license the
// control or turn on hiddenMode. Assigning a different value later undoes neither.
set {
userData = value;
CheckLicense();
CheckUserData();
}
}
/// <summary>
/// Returns the groups collection object.
/// </summary>
[
DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
Category("Objects"),
Description("Returns the groups collection object.")
]
public virtual Groups Groups {
get {
return groups;
}
}
/// <summary>
/// Returns the item font object.
/// </summary>
[
DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
Category("Objects"),
Description("Returns the item font object.")
]
public virtual ItemFont ItemFont {
get {
return itemFont;
}
}
/// <summary>
/// Returns/sets whether a mouse out hides the webmenu control.
/// </summary>
[
Category("Behavior"),
DefaultValue(true),
Description("Returns/sets whether a mouse out hides the webmenu control.")
]
public virtual bool HideOnMouseOut {
get {
return hideOnMouseOut;
}
set {
hideOnMouseOut = value;
}
}
/// <summary>
/// Returns/sets the display effect for the webmenu control.
/// </summary>
[
Category("Behavior"),
DefaultValue(EffectConstants.None),
Description("Returns/sets the display effect for the webmenu control.")
]
public virtual EffectConstants Effect {
get {
return effect;
}
set {
// Only the numeric values 0 to 4 are accepted. Anything else throws before the field changes, so
// the stored effect stays valid.
if ((int) value < 0 || (int) value > 4) {
throw new System.Exception("Invalid property value");
}
effect = value;
}
}
/// <summary>
/// Returns/sets the z-index position of the webmenu control.
/// </summary>
[
Category("Layout"),
DefaultValue(999),
Description("Returns/sets the z-index position of the webmenu control.")
]
public virtual int ZIndex {
get {
return zIndex;
}
set {
zIndex = value;
}
}
/// <summary>
/// Returns/sets the maximum text length for the item captions.
/// </summary>
[
Category("Appearance"),
DefaultValue(0),
Description("Returns/sets the maximum text length for the item captions.")
]
public virtual int MaxTextLength {
get {
return maxTextLength;
}
set {
// Negative lengths throw, and 0, the default, is accepted.
if (value < 0) {
throw new System.Exception("Invalid property value");
}
maxTextLength = value;
}
}
/// <summary>
/// Returns/sets the border size for the webmenu control.
/// </summary>
[
Category("Layout"),
DefaultValue(2),
Description("Returns/sets the border size for the webmenu control.")
]
public virtual int BorderSize {
get {
return borderSize;
}
set {
// Only 0, 1 and 2 are accepted. A value of 3, for example, throws and leaves the current size in
// place.
if (value < 0 || value > 2) {
throw new System.Exception("Invalid property value");
}
borderSize = value;
}
}
/// <summary>
/// Returns/sets the hide timer for the webmenu control.
/// </summary>
[
Category("Behavior"),
DefaultValue(350),
Description("Returns/sets the hide timer for the webmenu control.")
]
public virtual int HideTimer {
get {
return hideTimer;
}
set {
hideTimer = value;
}
}
/// <summary>
/// Returns/sets the outer highlight color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#d4d0c8"),
Description("Returns/sets the outer highlight color of the webmenu control.")
]
public virtual string OuterHighlightColor {
get {
return outerHighlightColor;
}
set {
// Like the other string setters here, the value passes through Ox2C5.SpaceToEmpty before it is
// stored.
outerHighlightColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the outer shadow color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#404040"),
Description("Returns/sets the outer shadow color of the webmenu control.")
]
public virtual string OuterShadowColor {
get {
return outerShadowColor;
}
set {
outerShadowColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the inner highlight color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#ffffff"),
Description("Returns/sets the inner highlight color of the webmenu control.")
]
public virtual string InnerHighlightColor {
get {
return innerHighlightColor;
}
set {
innerHighlightColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the inner shadow color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#808080"),
Description("Returns/sets the inner shadow color of the webmenu control.")
]
public virtual string InnerShadowColor {
get {
return innerShadowColor;
}
set {
innerShadowColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the background color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#d4d0c8"),
Description("Returns/sets the background color of the webmenu control.")
]
public virtual string BackgroundColor {
get {
return backgroundColor;
}
set {
backgroundColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the clear pixel image for the webmenu control.
/// </summary>
[
Browsable(false),
EditorBrowsable(EditorBrowsableState.Never)
]
public virtual string ClearPixelImage {
get {
return clearPixelImage;
}
set {
clearPixelImage = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the selected color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#0a246a"),
Description("Returns/sets the selected color of the webmenu control.")
]
public virtual string SelectedColor {
get {
return selectedColor;
}
set {
selectedColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the selected text color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#ffffff"),
Description("Returns/sets the selected text color of the webmenu control.")
]
public virtual string SelectedTextColor {
get {
return selectedTextColor;
}
set {
selectedTextColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the popup icon for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the popup icon for the webmenu control.")
]
public virtual string PopupIcon {
get {
return popupIcon;
}
set {
popupIcon = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the selected popup icon for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the selected popup icon for the webmenu control.")
]
public virtual string SelectedPopupIcon {
get {
return selectedPopupIcon;
}
set {
selectedPopupIcon = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Generates webmenu source code.
/// </summary>
[
Description("Generates webmenu source code.")
]
public virtual string GenerateWebMenu(GenerateConstants type)
{
// Returns only the menu HTML, without styles or script. ApplyLicenseState and AssignHandlers run
// before the type check, so an out-of-range type still changes the items before the exception is
// thrown.
ApplyLicenseState();
AssignHandlers();
if ((int) type < 0 || (int) type > 1) {
throw new System.Exception("Invalid parameter value");
}
DetectBrowser(ref type);
ScriptWriter output = new ScriptWriter(null, generatedPrefix);
MenuRenderer.WriteHtml(this, type, output);
return output.GetText();
}
/// <summary>
/// Generates style sheet source code.
/// </summary>
[
Description("Generates style sheet source code.")
]
public virtual string GenerateStyleSheet()
{
// Styles do not depend on item postback calls, so AssignHandlers is not called here.
ApplyLicenseState();
ScriptWriter output = new ScriptWriter(null, generatedPrefix);
MenuRenderer.WriteStyles(this, output);
return output.GetText();
}
/// <summary>
/// Generates java script source code.
/// </summary>
[
Description("Generates java script source code.")
]
public virtual string GenerateJavaScript(GenerateConstants type)
{
// Unlike GenerateWebMenu, item handlers are not reassigned here, because only the library script
// is produced.
ApplyLicenseState();
if ((int) type < 0 || (int) type > 1) {
throw new System.Exception("Invalid parameter value");
}
DetectBrowser(ref type);
ScriptWriter output = new ScriptWriter(null, generatedPrefix);
MenuRenderer.WriteScript(this, type, output);
return output.GetText();
}
/// <summary>
/// Generates on-resize event source code.
/// </summary>
[
Description("Generates on-resize event source code.")
]
public virtual string GenerateOnResizeEvent()
{
ApplyLicenseState();
return MenuRenderer.GetRefreshCall(this);
}
/// <summary>
/// Loads the webmenu state from the specified file.
/// </summary>
[
Description("Loads the webmenu state from the specified file.")
]
public virtual void LoadState(string file)
{
/* May Throw Exceptions */
using (System.IO.FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
// The stream must start with this 32-bit signature; anything else fails without calling ReadState.
// Every failure surfaces as the same generic exception, while errors from opening the file
// propagate unchanged.
int signature = 0;
bool success = Ox2C5.ReadInt32(stream, ref signature);
if (success && signature == 878350050) {
success = ReadState(stream);
}
else {
success = false;
}
if (!success) {
throw new System.Exception("File I/O error occurred");
}
}
}
/// <summary>
/// Loads the webmenu state from the specified stream.
/// </summary>
[
Description("Loads the webmenu state from the specified stream.")
]
public virtual void LoadState(System.IO.Stream stream)
{
// Reading starts at the stream's current position, and the caller's stream is neither rewound nor
// closed.
int signature = 0;
bool success = Ox2C5.ReadInt32(stream, ref signature);
if (success && signature == 878350050) {
success = ReadState(stream);
}
else {
success = false;
}
if (!success) {
throw new System.Exception("Stream I/O error occurred");
}
}
/// <summary>
/// Saves the webmenu state to the specified file.
/// </summary>
[
Description("Saves the webmenu state to the specified file.")
]
public virtual void SaveState(string file)
{
/* May Throw Exceptions */
using (System.IO.FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) {
// FileMode.Create truncates an existing file first, so a failed write leaves a partial file
// behind.
uint signature = 878350050;
bool success = Ox2C5.WriteInt32(stream, (int) signature);
if (success) {
success = WriteState(stream);
}
if (!success) {
throw new System.Exception("File I/O error occurred");
}
}
}
/// <summary>
/// Saves the webmenu state to the specified stream.
/// </summary>
[
Description("Saves the webmenu state to the specified stream.")
]
public virtual void SaveState(System.IO.Stream stream)
{
// Writing starts at the stream's current position, and the stream stays open for the caller.
uint signature = 878350050;
bool success = Ox2C5.WriteInt32(stream, (int) signature);
if (success) {
success = WriteState(stream);
}
if (!success) {
throw new System.Exception("Stream I/O error occurred");
}
}
/// <summary>
/// Resets the webmenu control to the default state.
/// </summary>
[
Description("Resets the webmenu control to the default state.")
]
public virtual void Reset()
{
// Restores every setting to its default and replaces the group collection, both fonts and the menu
// bar with new objects. The license fields, hiddenMode, forceDesignMode and itemsWithdrawn are
// left as they are, so a control whose items were withdrawn still fails SaveState after a Reset.
userData = null;
groups = new Groups();
itemFont = new ItemFont();
hideOnMouseOut = true;
effect = EffectConstants.None;
zIndex = 999;
maxTextLength = 0;
borderSize = 2;
hideTimer = 350;
outerHighlightColor = "#d4d0c8";
outerShadowColor = "#404040";
innerHighlightColor = "#ffffff";
innerShadowColor = "#808080";
backgroundColor = "#d4d0c8";
clearPixelImage = null;
selectedColor = "#0a246a";
selectedTextColor = "#ffffff";
popupIcon = null;
selectedPopupIcon = null;
userAgent = null;
backgroundImage = null;
disabledTextColor = "#808080";
hideSelectBoxes = false;
shadowEnabled = false;
shadowStrength = 6;
shadowXOffset = 4;
shadowYOffset = 4;
shadowColor = "#000000";
onShow = null;
onHide = null;
behaviorFlags = BehaviorConstants.None;
showTimer = 350;
overlayIEObjects = true;
buttonFont = new ButtonFont();
menuBar = new MenuBar();
generatedPrefix = "cswm";
scrollEnabled = false;
scrollUpEnabledImage = null;
scrollUpActiveImage = null;
scrollDownEnabledImage = null;
scrollDownActiveImage = null;
docType = DocTypeConstants.HTML5;
selectedHighlightColor = null;
selectedShadowColor = null;
selectedBackgroundImage = null;
accessorKeyCode = 0;
accessorModifier = AccessorModifierConstants.None;
dataSourceID = "";
mouseCursor = "default";
popupMode = PopupModeConstants.Vertical;
groupSelected = "";
name = "WebMenu1";
serverEvents = ServerEventsConstants.Automatic;
includeScript = false;
instanceScript = false;
insertHandlers = true;
localImagePath = null;
serverImagePath = null;
localURLPath = null;
localCompilePath = null;
serverIncludePath = null;
loaderFile = "loader.js";
snippetsFile = "snippets.txt";
basicHTMLFile = "basic.js";
modernDHTMLFile = "modern.js";
coreLibraryFile = "webmenu.js";
}
/// <summary>
/// Loads the webmenu xml from the specified file.
/// </summary>
[
Description("Loads the webmenu xml from the specified file.")
]
public virtual void LoadXml(string file)
{
/* May Throw Exceptions */
XmlTextReader reader = new XmlTextReader(file);
// With XmlResolver set to null, the reader does not fetch external DTDs or entities while loading.
reader.XmlResolver = null;
bool success = ReadXml(reader);
reader.Close();
if (!success) {
throw new System.Exception("File I/O error occurred");
}
}
/// <summary>
/// Loads the webmenu xml from the specified reader.
/// </summary>
[
Description("Loads the webmenu xml from the specified reader.")
]
public virtual void LoadXml(XmlTextReader reader)
{
// The caller's reader is neither closed nor reset, and reading continues from its current
// position.
bool success = ReadXml(reader);
if (!success) {
throw new System.Exception("XmlTextReader I/O error occurred");
}
}
/// <summary>
/// Saves the webmenu xml to the specified file.
/// </summary>
[
Description("Saves the webmenu xml to the specified file.")
]
public virtual void SaveXml(string file)
{
/* May Throw Exceptions */
XmlTextWriter writer = new XmlTextWriter(file, null);
// With a null encoding, XmlTextWriter writes UTF-8.
bool success = WriteXml(writer);
writer.Close();
if (!success) {
throw new System.Exception("File I/O error occurred");
}
}
/// <summary>
/// Saves the webmenu xml to the specified writer.
/// </summary>
[
Description("Saves the webmenu xml to the specified writer.")
]
public virtual void SaveXml(XmlTextWriter writer)
{
bool success = WriteXml(writer);
if (!success) {
throw new System.Exception("XmlTextWriter I/O error occurred");
}
}
/// <summary>
/// Fires when an item object is clicked.
/// </summary>
[
Category("Custom"),
Description("Fires when an item object is clicked.")
]
public virtual event System.EventHandler ServerItemClick {
add {
// Handlers are stored in the control's Events list under Ox2C5.ServerItemClickEvent, the same key
// that AssignHandlers and OnServerItemClick read.
Events.AddHandler(Ox2C5.ServerItemClickEvent, value);
}
remove {
Events.RemoveHandler(Ox2C5.ServerItemClickEvent, value);
}
}
/// <summary>
/// Notifies the server control that caused the postback that it should handle an incoming post back event.
/// </summary>
[
Description("Notifies the server control that caused the postback that it should handle an incoming post back event.")
]
public virtual void RaisePostBackEvent(string eventArgument)
{
// The argument has the form AssignItemHandlers produces: one letter followed by an item number,
// for example "I3". A null or empty argument, or digits that do not parse, return silently. The
// number is looked up before the letter is checked, and an unmatched number still raises the event
// with a null item, so the tree must be rebuilt on postback in the order it had when it was
// rendered.
if (Ox2C5.IsNullOrEmpty(eventArgument)) {
return;
}
int itemIndex;
try {
itemIndex = Convert.ToInt32(eventArgument.Substring(1));
}
catch {
return;
}
Item clickedItem = null;
FindItemByIndex(itemIndex, ref clickedItem);
if (eventArgument[0] == 'I') {
ServerItemClickEventArgs clickArgs = new ServerItemClickEventArgs(clickedItem);
if (clickArgs == null) {
return;
}
OnServerItemClick(clickArgs);
}
}
/// <summary>
/// Inserts an object into the groups collection.
/// </summary>
[
Description("Inserts an object into the groups collection.")
]
protected override void AddParsedSubObject(object obj)
{
// Only Group objects parsed from the control's markup are kept; literal text and any other child
// objects are dropped.
if (obj is Group) {
groups.AddGroup(obj as Group);
}
}
/// <summary>
/// Raises the System.Web.UI.Control.PreRender event.
/// </summary>
[
Description("Raises the System.Web.UI.Control.PreRender event.")
]
protected override void OnPreRender(System.EventArgs e)
{
base.OnPreRender(e);
// This runs before the style parsing and before RegisterScriptBlock, so marker items are already
// present when the script block is generated.
ApplyLicenseState();
/* Parse Style Attributes */
string leftValue = GetStyleValue("LEFT");
// Inline style values override the settings: LEFT and TOP set the menu bar's absolute position. A
// value that does not parse as an integer is ignored, and the earlier setting stays.
if (leftValue != null) {
try {
menuBar.AbsoluteLeft = Convert.ToInt32(leftValue);
}
catch {
}
}
string topValue = GetStyleValue("TOP");
if (topValue != null) {
try {
menuBar.AbsoluteTop = Convert.ToInt32(topValue);
}
catch {
}
}
// A Z-INDEX in the inline style replaces the ZIndex property value, for this render and for every
// later one.
string zIndexValue = GetStyleValue("Z-INDEX");
if (zIndexValue != null) {
try {
zIndex = Convert.ToInt32(zIndexValue);
}
catch {
}
}
/* Only Used With Standard Start-Up Scheme */
if (!includeScript && !instanceScript) {
// The inline output from RenderMenu carries no library script of its own, so it depends on this
// registered block.
RegisterScriptBlock();
}
}
/// <summary>
/// Sends server control content to a provided System.Web.UI.HtmlTextWriter object, which writes the content to be rendered on the client.
/// </summary>
[
Description("Sends server control content to a provided System.Web.UI.HtmlTextWriter object, which writes the content to be rendered on the client.")
]
protected override void Render(HtmlTextWriter writer)
{
// In design mode a placeholder is drawn instead of the menu. Otherwise the base Render is never
// called, so WebControl's own begin and end tags are not written, and all output comes from
// RenderMenu.
bool designMode = IsDesignMode();
if (designMode) {
Ox2C5.RenderPlaceholder(this, writer);
return;
}
ScriptWriter output = new ScriptWriter(writer, generatedPrefix);
RenderMenu(output);
}
/// <summary>
/// Raises the ServerItemClick event.
/// </summary>
[
Description("Raises the ServerItemClick event.")
]
protected virtual void OnServerItemClick(ServerItemClickEventArgs eventArgs)
{
// Nothing is raised when no handler is attached. Handlers receive the ServerItemClickEventArgs
// typed as plain EventArgs.
EventHandler handler = Events[Ox2C5.ServerItemClickEvent] as EventHandler;
if (handler == null) {
return;
}
handler(this, eventArgs);
}
public WebMenu()
{
/* Set-Up */
Reset();
// licenseMode starts at 30, so an unlicensed control gets the appended marker items until
// CheckLicense or Assistant.GetTrialDays sets another mode.
licensed = false;
licenseMode = 30;
hiddenMode = false;
forceDesignMode = false;
// The license check runs last, after Reset and the license fields are set, and at that point
// userData is still null.
CheckLicense();
}
/// <summary>
/// Returns/sets the user agent for the webmenu control.
/// </summary>
[
Browsable(false),
Description("Returns/sets the user agent for the webmenu control.")
]
public virtual string UserAgent {
get {
return userAgent;
}
set {
// A value set here is used by DetectBrowser in place of the request's user agent. A null or empty
// stored value makes DetectBrowser read the request again.
userAgent = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the background image for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the background image for the webmenu control.")
]
public virtual string BackgroundImage {
get {
return backgroundImage;
}
set {
backgroundImage = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the disabled text color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#808080"),
Description("Returns/sets the disabled text color of the webmenu control.")
]
public virtual string DisabledTextColor {
get {
return disabledTextColor;
}
set {
disabledTextColor = Ox2C5.SpaceToEmpty(value);
}
}
[
Browsable(false),
EditorBrowsable(EditorBrowsableState.Never)
]
public virtual bool HideSelectBoxes {
get {
return hideSelectBoxes;
}
set {
hideSelectBoxes = value;
}
}
/// <summary>
/// Returns/sets the enabled state of the shadow effect.
/// </summary>
[
Category("Appearance"),
DefaultValue(false),
Description("Returns/sets the enabled state of the shadow effect.")
]
public virtual bool ShadowEnabled {
get {
return shadowEnabled;
}
set {
shadowEnabled = value;
}
}
/// <summary>
/// Returns/sets the shadow strength for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(6),
Description("Returns/sets the shadow strength for the webmenu control.")
]
public virtual int ShadowStrength {
get {
return shadowStrength;
}
set {
// Only values from 1 to 100 are accepted; 0 and 101 both throw.
if (value < 1 || value > 100) {
throw new System.Exception("Invalid property value");
}
shadowStrength = value;
}
}
/// <summary>
/// Returns/sets the shadow x-offset for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(4),
Description("Returns/sets the shadow x-offset for the webmenu control.")
]
public virtual int ShadowXOffset {
get {
return shadowXOffset;
}
set {
shadowXOffset = value;
}
}
/// <summary>
/// Returns/sets the shadow y-offset for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(4),
Description("Returns/sets the shadow y-offset for the webmenu control.")
]
public virtual int ShadowYOffset {
get {
return shadowYOffset;
}
set {
shadowYOffset = value;
}
}
/// <summary>
/// Returns/sets the shadow color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("#000000"),
Description("Returns/sets the shadow color of the webmenu control.")
]
public virtual string ShadowColor {
get {
return shadowColor;
}
set {
shadowColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the on-show action for the webmenu control.
/// </summary>
[
Category("Browser"),
DefaultValue(""),
Description("Returns/sets the on-show action for the webmenu control.")
]
public virtual string OnShow {
get {
return onShow;
}
set {
onShow = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the on-hide action for the webmenu control.
/// </summary>
[
Category("Browser"),
DefaultValue(""),
Description("Returns/sets the on-hide action for the webmenu control.")
]
public virtual string OnHide {
get {
return onHide;
}
set {
onHide = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Generates include script source code.
/// </summary>
[
Description("Generates include script source code.")
]
public virtual string GenerateIncludeScript(GenerateConstants type)
{
// Produces the same document.write wrapper that RenderMenu writes when IncludeScript is set,
// including the library script between the style and HTML calls.
ApplyLicenseState();
AssignHandlers();
if ((int) type < 0 || (int) type > 1) {
throw new System.Exception("Invalid parameter value");
}
DetectBrowser(ref type);
ScriptWriter output = new ScriptWriter(null, generatedPrefix);
WriteScript(type, false, output);
return output.GetText();
}
/// <summary>
/// Returns the detected web browser.
/// </summary>
[
Browsable(false),
Description("Returns the detected web browser.")
]
public virtual GenerateConstants DetectedBrowser {
get {
// Starts as -1 cast to GenerateConstants. That value is returned outside design mode when no user
// agent is available; design mode always reports ModernDHTML.
GenerateConstants browser = (GenerateConstants) (-1);
bool designMode = IsDesignMode();
if (designMode) {
browser = GenerateConstants.ModernDHTML;
}
else {
DetectBrowser(ref browser);
}
return browser;
}
}
[
Browsable(false),
EditorBrowsable(EditorBrowsableState.Never)
]
public virtual BehaviorConstants BehaviorFlags {
get {
return behaviorFlags;
}
set {
behaviorFlags = value;
}
}
/// <summary>
/// Returns/sets the show timer for the webmenu control.
/// </summary>
[
Category("Behavior"),
DefaultValue(350),
Description("Returns/sets the show timer for the webmenu control.")
]
public virtual int ShowTimer {
get {
return showTimer;
}
set {
showTimer = value;
}
}
[
Browsable(false),
EditorBrowsable(EditorBrowsableState.Never)
]
public virtual bool OverlayIEObjects {
get {
return overlayIEObjects;
}
set {
overlayIEObjects = value;
}
}
/// <summary>
/// Returns the button font object.
/// </summary>
[
DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
Category("Objects"),
Description("Returns the button font object.")
]
public virtual ButtonFont ButtonFont {
get {
return buttonFont;
}
}
/// <summary>
/// Returns the menubar object.
/// </summary>
[
DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
Category("Objects"),
Description("Returns the menubar object.")
]
public virtual MenuBar MenuBar {
get {
return menuBar;
}
}
/// <summary>
/// Generates on-load event source code.
/// </summary>
[
Description("Generates on-load event source code.")
]
public virtual string GenerateOnLoadEvent()
{
// Returns the menu bar's initialisation call from MenuRenderer. Handlers are not reassigned,
// because no item HTML is produced here.
ApplyLicenseState();
return MenuRenderer.GetMenuBarInitCall(this);
}
/// <summary>
/// Returns/sets the generated prefix for the webmenu source code.
/// </summary>
[
Category("Behavior"),
DefaultValue("cswm"),
Description("Returns/sets the generated prefix for the webmenu source code.")
]
public virtual string GeneratedPrefix {
get {
return generatedPrefix;
}
set {
// Empty strings and any whitespace character are rejected; for example, "cs wm" throws, and the
// stored prefix stays unchanged.
if (value.Length == 0) {
throw new System.Exception("Invalid property value");
}
for (int index = 0; index < value.Length; index++) {
if (char.IsWhiteSpace(value[index])) {
throw new System.Exception("Invalid property value");
}
}
generatedPrefix = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Finds the group object with the specified identifier.
/// </summary>
[
Description("Finds the group object with the specified identifier.")
]
public virtual Group FindGroup(string identifier)
{
// Searches the top-level groups in order with FindGroupIn and returns the first match. A null
// identifier returns null at once, without searching.
if (identifier == null) {
return null;
}
for (int groupCount = groups.Count, index = 0; index < groupCount; index++) {
Group group = groups[index];
Group found = FindGroupIn(group, identifier);
if (found != null) {
return found;
}
}
return null;
}
/// <summary>
/// Returns/sets whether the webmenu control supports scrolling.
/// </summary>
[
Category("Appearance"),
DefaultValue(false),
Description("Returns/sets whether the webmenu control supports scrolling.")
]
public virtual bool ScrollEnabled {
get {
return scrollEnabled;
}
set {
scrollEnabled = value;
}
}
/// <summary>
/// Returns/sets the scroll up enabled image for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the scroll up enabled image for the webmenu control.")
]
public virtual string ScrollUpEnabledImage {
get {
return scrollUpEnabledImage;
}
set {
scrollUpEnabledImage = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the scroll up active image for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the scroll up active image for the webmenu control.")
]
public virtual string ScrollUpActiveImage {
get {
return scrollUpActiveImage;
}
set {
scrollUpActiveImage = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the scroll down enabled image for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the scroll down enabled image for the webmenu control.")
]
public virtual string ScrollDownEnabledImage {
get {
return scrollDownEnabledImage;
}
set {
scrollDownEnabledImage = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the scroll down active image for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the scroll down active image for the webmenu control.")
]
public virtual string ScrollDownActiveImage {
get {
return scrollDownActiveImage;
}
set {
scrollDownActiveImage = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Finds the item object with the specified identifier.
/// </summary>
[
Description("Finds the item object with the specified identifier.")
]
public virtual Item FindItem(string identifier)
{
if (identifier == null) {
return null;
}
for (int groupCount = groups.Count, index = 0; index < groupCount; index++) {
Group group = groups[index];
Item found = FindItemIn(group, identifier);
if (found != null) {
return found;
}
}
return null;
}
/// <summary>
/// Finds the group object that is the parent of the specified item object.
/// </summary>
[
Description("Finds the group object that is the parent of the specified item object.")
]
public virtual Group FindParentGroup(Item child)
{
if (child == null) {
return null;
}
for (int groupCount = groups.Count, index = 0; index < groupCount; index++) {
Group group = groups[index];
Group found = FindParentGroupIn(group, child);
if (found != null) {
return found;
}
}
return null;
}
/// <summary>
/// Finds the item object that is the parent of the specified group object.
/// </summary>
[
Description("Finds the item object that is the parent of the specified group object.")
]
public virtual Item FindParentItem(Group child)
{
if (child == null) {
return null;
}
for (int groupCount = groups.Count, index = 0; index < groupCount; index++) {
Group group = groups[index];
Item found = FindParentItemIn(group, child);
if (found != null) {
return found;
}
}
return null;
}
[
Browsable(false),
EditorBrowsable(EditorBrowsableState.Never)
]
public virtual DocTypeConstants DocType {
get {
return docType;
}
set {
// Only numeric values 0 to 6 are accepted. Reset assigns HTML5, while ReadState assigns None for
// streams before build 78.
if ((int) value < 0 || (int) value > 6) {
throw new System.Exception("Invalid property value");
}
docType = value;
}
}
/// <summary>
/// Returns/sets the selected highlight color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the selected highlight color of the webmenu control.")
]
public virtual string SelectedHighlightColor {
get {
return selectedHighlightColor;
}
set {
selectedHighlightColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the selected shadow color of the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the selected shadow color of the webmenu control.")
]
public virtual string SelectedShadowColor {
get {
return selectedShadowColor;
}
set {
selectedShadowColor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the selected background image for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the selected background image for the webmenu control.")
]
public virtual string SelectedBackgroundImage {
get {
return selectedBackgroundImage;
}
set {
selectedBackgroundImage = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the accessor key code for the webmenu control.
/// </summary>
[
Category("Behavior"),
DefaultValue(0),
Description("Returns/sets the accessor key code for the webmenu control.")
]
public virtual int AccessorKeyCode {
get {
return accessorKeyCode;
}
set {
accessorKeyCode = value;
}
}
/// <summary>
/// Returns/sets the accessor modifier for the webmenu control.
/// </summary>
[
Category("Behavior"),
DefaultValue(AccessorModifierConstants.None),
Description("Returns/sets the accessor modifier for the webmenu control.")
]
public virtual AccessorModifierConstants AccessorModifier {
get {
return accessorModifier;
}
set {
// Only numeric values 0 to 7 are accepted; anything else throws and leaves the current modifier in
// place.
if ((int) value < 0 || (int) value > 7) {
throw new System.Exception("Invalid property value");
}
accessorModifier = value;
}
}
/// <summary>
/// Returns/sets whether the webmenu automatically inserts event handlers.
/// </summary>
[
Browsable(false),
Category("Behavior"),
DefaultValue(true),
Description("Returns/sets whether the webmenu automatically inserts event handlers.")
]
public virtual bool InsertHandlers {
get {
return insertHandlers;
}
set {
insertHandlers = value;
}
}
/// <summary>
/// Returns/sets the mouse cursor for the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue("default"),
Description("Returns/sets the mouse cursor for the webmenu control.")
]
public virtual string MouseCursor {
get {
return mouseCursor;
}
set {
// Only the empty string is rejected. Unlike Name and GeneratedPrefix, whitespace inside the value
// is allowed.
if (value.Length == 0) {
throw new System.Exception("Invalid property value");
}
mouseCursor = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the popup mode for the webmenu control.
/// </summary>
[
Category("Layout"),
DefaultValue(PopupModeConstants.Vertical),
Description("Returns/sets the popup mode for the webmenu control.")
]
public virtual PopupModeConstants PopupMode {
get {
return popupMode;
}
set {
// Only 0 and 1 are accepted, so only two popup modes can be stored.
if ((int) value < 0 || (int) value > 1) {
throw new System.Exception("Invalid property value");
}
popupMode = value;
}
}
/// <summary>
/// Returns/sets the group selected in the webmenu control.
/// </summary>
[
Category("Appearance"),
DefaultValue(""),
Description("Returns/sets the group selected in the webmenu control.")
]
public virtual string GroupSelected {
get {
return groupSelected;
}
set {
groupSelected = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the control name for the webmenu source code.
/// </summary>
[
Category("Behavior"),
DefaultValue("WebMenu1"),
Description("Returns/sets the control name for the webmenu source code.")
]
public virtual string Name {
get {
return name;
}
set {
// Follows the same rule as GeneratedPrefix: the name must be non-empty and contain no whitespace,
// so "Web Menu" throws.
if (value.Length == 0) {
throw new System.Exception("Invalid property value");
}
for (int index = 0; index < value.Length; index++) {
if (char.IsWhiteSpace(value[index])) {
throw new System.Exception("Invalid property value");
}
}
name = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Generates instance script source code.
/// </summary>
[
Description("Generates instance script source code.")
]
public virtual string GenerateInstanceScript(GenerateConstants type)
{
// Like GenerateIncludeScript, but passes instance as true, so the output holds the style and HTML
// document.write calls without the library script.
ApplyLicenseState();
AssignHandlers();
if ((int) type < 0 || (int) type > 1) {
throw new System.Exception("Invalid parameter value");
}
DetectBrowser(ref type);
ScriptWriter output = new ScriptWriter(null, generatedPrefix);
WriteScript(type, true, output);
return output.GetText();
}
/// <summary>
/// Returns/sets whether the webmenu renders include script source code.
/// </summary>
[
Category("DotNet"),
DefaultValue(false),
Description("Returns/sets whether the webmenu renders include script source code.")
]
public virtual bool IncludeScript {
get {
return includeScript;
}
set {
// RenderMenu ignores this when InstanceScript is true. Either flag stops OnPreRender from
// registering the shared script block.
includeScript = value;
}
}
/// <summary>
/// Returns/sets whether the webmenu renders instance script source code.
/// </summary>
[
Category("DotNet"),
DefaultValue(false),
Description("Returns/sets whether the webmenu renders instance script source code.")
]
public virtual bool InstanceScript {
get {
return instanceScript;
}
set {
instanceScript = value;
}
}
/// <summary>
/// Returns/sets the server events mode of the webmenu control.
/// </summary>
[
Category("DotNet"),
DefaultValue(ServerEventsConstants.Automatic),
Description("Returns/sets the server events mode of the webmenu control.")
]
public virtual ServerEventsConstants ServerEvents {
get {
return serverEvents;
}
set {
// Only 0 to 2 are accepted. AssignHandlers gives Automatic and Enabled special meaning, and any
// other accepted value inserts no postback calls.
if ((int) value < 0 || (int) value > 2) {
throw new System.Exception("Invalid property value");
}
serverEvents = value;
}
}
/// <summary>
/// Returns/sets the local image path for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue(""),
Description("Returns/sets the local image path for the webmenu control.")
]
public virtual string LocalImagePath {
get {
return localImagePath;
}
set {
localImagePath = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the server image path for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue(""),
Description("Returns/sets the server image path for the webmenu control.")
]
public virtual string ServerImagePath {
get {
return serverImagePath;
}
set {
serverImagePath = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the local url path for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue(""),
Description("Returns/sets the local url path for the webmenu control.")
]
public virtual string LocalURLPath {
get {
return localURLPath;
}
set {
localURLPath = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the local compile path for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue(""),
Description("Returns/sets the local compile path for the webmenu control.")
]
public virtual string LocalCompilePath {
get {
return localCompilePath;
}
set {
localCompilePath = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the server include path for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue(""),
Description("Returns/sets the server include path for the webmenu control.")
]
public virtual string ServerIncludePath {
get {
return serverIncludePath;
}
set {
serverIncludePath = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the loader file for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue("loader.js"),
Description("Returns/sets the loader file for the webmenu control.")
]
public virtual string LoaderFile {
get {
return loaderFile;
}
set {
loaderFile = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the snippets file for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue("snippets.txt"),
Description("Returns/sets the snippets file for the webmenu control.")
]
public virtual string SnippetsFile {
get {
return snippetsFile;
}
set {
snippetsFile = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the basic html file for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue("basic.js"),
Description("Returns/sets the basic html file for the webmenu control.")
]
public virtual string BasicHTMLFile {
get {
return basicHTMLFile;
}
set {
basicHTMLFile = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the modern dhtml file for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue("modern.js"),
Description("Returns/sets the modern dhtml file for the webmenu control.")
]
public virtual string ModernDHTMLFile {
get {
return modernDHTMLFile;
}
set {
modernDHTMLFile = Ox2C5.SpaceToEmpty(value);
}
}
/// <summary>
/// Returns/sets the core library file for the webmenu control.
/// </summary>
[
Category("Studio"),
DefaultValue("webmenu.js"),
Description("Returns/sets the core library file for the webmenu control.")
]
public virtual string CoreLibraryFile {
get {
return coreLibraryFile;
}
set {
coreLibraryFile = Ox2C5.SpaceToEmpty(value);
}
}
}
}
