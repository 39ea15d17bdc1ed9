/*
 * Holds the settings of one notification message (caption, body, link, fonts, colours, sound, tray
 * icon, wallpaper and display effect) and serialises them through the Common stream helpers in one
 * fixed field order. SaveData and LoadData must stay in step field by field; LoadData uses the
 * build number in the header to supply defaults for fields that older streams lack. Compile saves
 * the message form to memory and encodes each byte as two letters from the nibble tables. It
 * writes the result as msgN.txt in the output directory and records N in index.txt; Uncompile
 * reverses the encoding and hands the bytes to LoadData. SaveState and LoadState use the fuller
 * form that adds state markers and compile settings. CheckLicense runs from the constructor and
 * from the UserData setter, and Compile refuses to run while the licensed flag is false and
 * trialDays is non-zero.
 */
using Norsarex.WebDrillDown;
using System;
using System.IO;
using System.Text;

namespace Norsarex.NewsWire {
public class NewsWire {

/// <summary>
/// Sixteen distinct letters; the letter at index i stands for a low nibble of value i. Both tables
/// share some letters, so a letter's position in the encoded text (first or second of its pair)
/// decides which table decodes it.
/// </summary>
private static byte[] lowNibbleChars = {
(byte)'r',
(byte)'b',
(byte)'j',
(byte)'a',
(byte)'k',
(byte)'o',
(byte)'d',
(byte)'q',
(byte)'e',
(byte)'u',
(byte)'v',
(byte)'y',
(byte)'i',
(byte)'n',
(byte)'l',
(byte)'z',
};

/// <summary>
/// Letters for the high nibble, indexed the same way; Compile writes one of these after each
/// low-nibble letter.
/// </summary>
private static byte[] highNibbleChars = {
(byte)'s',
(byte)'a',
(byte)'i',
(byte)'f',
(byte)'h',
(byte)'m',
(byte)'o',
(byte)'c',
(byte)'t',
(byte)'p',
(byte)'u',
(byte)'x',
(byte)'g',
(byte)'w',
(byte)'y',
(byte)'e',
};

/// <summary>
/// Passed to Common.IsLicensed on every license check; the setter re-runs the check.
/// </summary>
private object userData;

private string caption;
private Font captionFont;
private string body;
private string indicator;
private string url;
private Font font;
private int backColor;
private int foreColor;
private int frameColor;

/// <summary>
/// Holds the number of the last message file written; in Direct mode the next file is numbered from
/// it instead of from index.txt.
/// </summary>
private int compileCount;
private CompileModeConstants compileMode;
private string compilePath;

private string showSound;
private string trayIcon;

private WallpaperStyleConstants wallpaperStyle;
private string wallpaperURL;
private int gradientColor;
private GradientTypeConstants gradientType;
private int widthMultiplier;
private DisplayEffectConstants displayEffect;

/// <summary>
/// Full path of the loaded module file; Compile keeps everything up to its last backslash as the
/// default output directory.
/// </summary>
private string modulePath;

private bool licensed;

/// <summary>
/// Zero means the trial branch of CheckLicense is skipped and Compile is not blocked; About also
/// reports -1 as a distinct status.
/// </summary>
private int trialDays;
/// <summary>
/// Written and read only in the full-state form, ahead of all other fields.
/// </summary>
private int stateMarker1;
private int stateMarker2;

/// <summary>
/// Resets every display field; compile count, mode, path and the module path are reset only when
/// asked, so Uncompile keeps the current compile settings. New Font objects replace the old ones,
/// so Font references taken earlier no longer belong to this instance.
/// </summary>
private void SetDefaults(bool includeCompileSettings) {

caption = null;
captionFont = new Font();
body = null;
indicator = "Click here for more information";
url = null;
font = new Font();
backColor = unchecked((int)0x80000018);
foreColor = unchecked((int)0x80000017);
frameColor = unchecked((int)0x80000006);

if(includeCompileSettings) {
  compileCount = 0;
  compileMode = CompileModeConstants.Cooperative;
  compilePath = ".\\Compile";
  try {
    modulePath = GetType().Module.FullyQualifiedName;
  } catch {
    modulePath = "C:\\Norsarex.NewsWire.dll";
  }
}

showSound = "Notification.wav";
trayIcon = "Notification.ico";

wallpaperStyle = WallpaperStyleConstants.Center;
wallpaperURL = null;
gradientColor = unchecked((int)0x80000005);
gradientType = GradientTypeConstants.None;
widthMultiplier = 3;
displayEffect = DisplayEffectConstants.None;

} // SetDefaults

/// <summary>
/// Returns 1 for a null directory, compileCount + 1 in Direct mode, and otherwise the value in
/// index.txt plus one. A missing file, text that does not parse or a negative value all give 1; for
/// example, index.txt holding "41" gives 42.
/// </summary>
private int GetNextMessageNumber(string directory) {

if(directory == null) {
  return 1;
}

if(compileMode == CompileModeConstants.Direct) {
  return compileCount + 1;
}

string indexPath = directory + "\\index.txt";

FileStream indexStream;
try {
  indexStream = new FileStream(indexPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
} catch {
  return 1;
}

byte[] buffer = new byte[20];
// At most 19 bytes are read in one call, so longer content is cut before parsing.
int bytesRead = indexStream.Read(buffer, 0, buffer.Length - 1);

indexStream.Close();

int lastNumber;
try {
  lastNumber = Convert.ToInt32(Encoding.Default.GetString(buffer, 0, bytesRead));
} catch {
  return 1;
}

if(lastNumber < 0) {
  return 1;
}

return lastNumber + 1;

} // GetNextMessageNumber

/// <summary>
/// Looks the letter up in the chosen table; a high nibble returns the index shifted left four
/// places, so 'a' found at index 1 of the high table gives 0x10. A letter in neither position of
/// the table yields 0.
/// </summary>
private byte DecodeNibble(bool highNibble, byte character) {

byte[] table = lowNibbleChars;

if(highNibble) {
  table = highNibbleChars;
}

for(byte index = 0; index < 16; index++) {

  if(table[index] == character) {

    if(highNibble) {
      index <<= 4;
    }

    return index;
  }
}

return 0;

} // DecodeNibble

/// <summary>
/// Reads fields in the exact order SaveData writes them and returns false at the first failed read.
/// Fields read before the failure have already been overwritten. Builds below 78, 79, 81 and 92
/// lack, respectively, the compile mode, the sound, the tray icon with the timestamp, and the
/// wallpaper block; defaults stand in for each.
/// </summary>
private bool LoadData(Stream stream, bool fullState) {

uint signature = 0;
ushort versionMajor = 0;
ushort versionMinor = 0;
ushort build = 0;

if(!Common.ReadHeader(stream, ref signature, ref versionMajor, ref versionMinor, ref build)) {
  return false;
}

// Streams with any other signature are refused before any field changes.
if(signature != 0x12D98C43) {
  return false;
}

if(fullState) {
  if(!Common.ReadInt32(stream, ref stateMarker1)) {
    return false;
  }
  if(!Common.ReadInt32(stream, ref stateMarker2)) {
    return false;
  }
}

if(!Common.ReadString(stream, ref caption)) {
  return false;
}

if(!captionFont.Load(stream)) {
  return false;
}

if(!Common.ReadString(stream, ref body)) {
  return false;
}

if(!Common.ReadString(stream, ref indicator)) {
  return false;
}

if(!Common.ReadString(stream, ref url)) {
  return false;
}

if(!font.Load(stream)) {
  return false;
}

if(!Common.ReadInt32(stream, ref backColor)) {
  return false;
}

if(!Common.ReadInt32(stream, ref foreColor)) {
  return false;
}

if(!Common.ReadInt32(stream, ref frameColor)) {
  return false;
}

if(fullState) {

  if(!Common.ReadInt32(stream, ref compileCount)) {
    return false;
  }

  // Streams from builds below 78 carry no mode field, so the reader falls back to Direct
  // numbering.
  if(build < 78) {
    compileMode = CompileModeConstants.Direct;
  } else {
    int modeValue = 0;

    if(!Common.ReadInt32(stream, ref modeValue)) {
      return false;
    }

    compileMode = (CompileModeConstants)modeValue;
  }

  if(!Common.ReadString(stream, ref compilePath)) {
    return false;
  }
}

if(build < 79) {
  showSound = "Notification.wav";
} else {
  if(!Common.ReadString(stream, ref showSound)) {
    return false;
  }
}

if(build < 81) {
  trayIcon = "Notification.ico";
} else {
  if(!Common.ReadString(stream, ref trayIcon)) {
    return false;
  }
}

// The message form written from build 81 carries eight Int16 time values after the tray icon; they
// are read only to keep the position and then discarded.
if(!fullState && build >= 81) {
  short timestampPart = 0;
  for(int index = 0; index < 8; index++) {
    if(!Common.ReadInt16(stream, ref timestampPart)) {
      return false;
    }
  }
}

if(build < 92) {
  // Set default values for data written by builds without these settings
  wallpaperStyle = WallpaperStyleConstants.Center;
  wallpaperURL = null;
  gradientColor = unchecked((int)0x80000005);
  gradientType = GradientTypeConstants.None;
  widthMultiplier = 3;
  displayEffect = DisplayEffectConstants.None;
} else {

  int enumValue = 0;
  if(!Common.ReadInt32(stream, ref enumValue)) {
    return false;
  }
  wallpaperStyle = (WallpaperStyleConstants)enumValue;

  if(!Common.ReadString(stream, ref wallpaperURL)) {
    return false;
  }

  if(!Common.ReadInt32(stream, ref gradientColor)) {
    return false;
  }

  enumValue = 0;
  if(!Common.ReadInt32(stream, ref enumValue)) {
    return false;
  }
  gradientType = (GradientTypeConstants)enumValue;

  if(!Common.ReadInt32(stream, ref widthMultiplier)) {
    return false;
  }

  enumValue = 0;
  if(!Common.ReadInt32(stream, ref enumValue)) {
    return false;
  }
  displayEffect = (DisplayEffectConstants)enumValue;
}

return true;

} // LoadData

/// <summary>
/// Writes the header with the current version, then the fields in LoadData's order. Any new field
/// must be added here and to LoadData, behind a build check there so older streams still load.
/// </summary>
private bool SaveData(Stream stream, bool fullState) {

if(!Common.WriteHeader(stream, 0x12D98C43, Common.MajorVersion, Common.MinorVersion)) {
  return false;
}

// The state markers open the full-state form only.
if(fullState) {
  if(!Common.WriteInt32(stream, stateMarker1)) {
    return false;
  }
  if(!Common.WriteInt32(stream, stateMarker2)) {
    return false;
  }
}

if(!Common.WriteString(stream, caption)) {
  return false;
}

if(!captionFont.Save(stream)) {
  return false;
}

if(!Common.WriteString(stream, body)) {
  return false;
}

if(!Common.WriteString(stream, indicator)) {
  return false;
}

if(!Common.WriteString(stream, url)) {
  return false;
}

if(!font.Save(stream)) {
  return false;
}

if(!Common.WriteInt32(stream, backColor)) {
  return false;
}

if(!Common.WriteInt32(stream, foreColor)) {
  return false;
}

if(!Common.WriteInt32(stream, frameColor)) {
  return false;
}

// Compile count, mode and path are written only in the full-state form.
if(fullState) {

  if(!Common.WriteInt32(stream, compileCount)) {
    return false;
  }

  if(!Common.WriteInt32(stream, (int)compileMode)) {
    return false;
  }

  if(!Common.WriteString(stream, compilePath)) {
    return false;
  }
}

if(!Common.WriteString(stream, showSound)) {
  return false;
}

if(!Common.WriteString(stream, trayIcon)) {
  return false;
}

// The message form carries eight UTC time values: year, month, day of week, day, hour, minute,
// second and millisecond, each read from the clock separately.
if(!fullState) {
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.Year)) {
    return false;
  }
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.Month)) {
    return false;
  }
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.DayOfWeek)) {
    return false;
  }
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.Day)) {
    return false;
  }
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.Hour)) {
    return false;
  }
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.Minute)) {
    return false;
  }
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.Second)) {
    return false;
  }
  if(!Common.WriteInt16(stream, (short)System.DateTime.UtcNow.Millisecond)) {
    return false;
  }
}

if(!Common.WriteInt32(stream, (int)wallpaperStyle)) {
  return false;
}

if(!Common.WriteString(stream, wallpaperURL)) {
  return false;
}

if(!Common.WriteInt32(stream, gradientColor)) {
  return false;
}

if(!Common.WriteInt32(stream, (int)gradientType)) {
  return false;
}

if(!Common.WriteInt32(stream, widthMultiplier)) {
  return false;
}

if(!Common.WriteInt32(stream, (int)displayEffect)) {
  return false;
}

return true;

} // SaveData

/// <summary>
/// Used as the LicenseHashCallback given to Common.IsLicensed; fails on a null argument or a first
/// value shorter than three characters. Each character is cast to sbyte, and its parity picks a
/// multiplier and an XOR constant; int arithmetic wraps on overflow.
/// </summary>
internal bool ComputeLicenseHash(string firstValue, string secondValue, ref uint hash) {

// Method: Custom Hash

if(firstValue == null || secondValue == null) {
  return false;
}

int length = firstValue.Length;
if(length < 3) {
  return false;
}

int accumulator = 527913442;

for(int index = 0; index < length; index++) {

  sbyte character = (sbyte)firstValue[index];
  if(character % 2 != 0) {
    accumulator *= 73 + character;
    accumulator ^= 1072664280;
  } else {
    accumulator *= 37 - character;
    accumulator ^= 1210394418;
  }

  // An even accumulator is made odd again, so every multiplication starts from an odd value.
  if(accumulator % 2 == 0) {
    accumulator += 51;
  }
}

length = secondValue.Length;
for(int index = 0; index < length; index++) {

  sbyte character = (sbyte)secondValue[index];
  if(character % 2 != 0) {
    accumulator *= 45 + character;
    accumulator ^= 1402500847;
  } else {
    accumulator *= 93 + character;
    accumulator ^= 677827402;
  }

  if(accumulator % 2 == 0) {
    accumulator += 31;
  }
}

// Only the low 31 bits are kept, so the result is never negative as an int; an accumulator of -5
// gives 0x7FFFFFFB.
hash = (uint)(accumulator & 0x7FFFFFFF);

return true;

} // ComputeLicenseHash

/// <summary>
/// Returns at once once licensed. Otherwise it asks Common.IsLicensed, which receives userData and
/// the hash callback. On success it sets licensed and clears trialDays. On failure it leaves
/// trialDays alone when it is already 0, and otherwise takes a fresh count from
/// Assistant.GetTrialDays.
/// </summary>
internal void CheckLicense() {

  if(licensed) {
    return;
  }

  string licenseKey = Common.Unshift("Tpguxbsf]Dpbmftzt]DTOfxtXjsfQSP");

    LicenseHashCallback hashCallback = new LicenseHashCallback(ComputeLicenseHash);
    bool
      valid = Common.IsLicensed(licenseKey, 1, 0, userData, hashCallback);

  if(!valid) {
    if(trialDays == 0) {
      return;
    }
    string licenseName = Common.Unshift("Mjdfotft]7CEC1553.F292.999B.:B9B.DE:F2BEE759E");
    trialDays = Assistant.GetTrialDays(licenseName, 0xBD);
    return;
  }

  licensed = true;
  trialDays = 0;
} // CheckLicense

/// <summary>
/// trialDays is set non-zero before CheckLicense so that a failed check reaches the trial branch
/// rather than returning early.
/// </summary>
public NewsWire() {

  SetDefaults(true);

  licensed = false;
  trialDays = 30;
  stateMarker1 = 0x0A06;
  stateMarker2 = 0x078B;

  CheckLicense();
}

/// <summary>
/// The status text depends on the licensed flag, trialDays and Common.LicenseEnabled; the version
/// numbers in the text are fixed values.
/// </summary>
public virtual string About {
  get {

    string status;

    if(!licensed) {

      if(trialDays == 0) {
        status = Common.Unshift("Fwbmvbujpo");
      } else if(trialDays == -1) {
        status = Common.Unshift("Usjbm");
      } else if(Common.LicenseEnabled == 0) {
        status = Common.Unshift("Fyqjsfe");
      } else {
        status = Common.Unshift("Op!Mjdfotf");
      }
    } else {
      status = Common.Unshift("Mjdfotfe");
    }

    return string.Format("Norsarex NewsWire Control\r\nVersion {0}.{1} - Build {2} ({3})\r\nCopyright (c) 2000-2007 Norsarex, Inc.", new object[] {
      1, 2, 93, status
    });
  }
}

public virtual object UserData {
  set {
    userData = value;
    // Setting user data can turn an unlicensed instance licensed; once licensed, further sets
    // change nothing else.
    CheckLicense();
  }
  get {
    return userData;
  }
}

public virtual string Caption {
  set {
    caption = value;
  }
  get {
    return caption;
  }
}

/// <summary>
/// Only a getter: callers change the returned Font in place, and SaveData writes its current state.
/// </summary>
public virtual Font CaptionFont {
  get {
    return captionFont;
  }
}

public virtual string Body {
  set {
    body = value;
  }
  get {
    return body;
  }
}

public virtual string Indicator {
  set {
    indicator = value;
  }
  get {
    return indicator;
  }
}

public virtual string URL {
  set {
    if(!Common.IsNullOrEmpty(value) && !value.ToLower().StartsWith("http://") && !value.ToLower().StartsWith("https://")) {
      throw new Exception("Invalid property value");
    }
    url = value;
  }
  get {
    return url;
  }
}

public virtual Font Font {
  get {
    return font;
  }
}

public virtual int BackColor {
  set {
    backColor = value;
  }
  get {
    return backColor;
  }
}

public virtual int ForeColor {
  set {
    foreColor = value;
  }
  get {
    return foreColor;
  }
}

public virtual int FrameColor {
  set {
    frameColor = value;
  }
  get {
    return frameColor;
  }
}

public virtual int CompileCount {
  set {
    // In Cooperative mode the count comes from index.txt, so it cannot be set by hand; negative
    // values are refused in every mode.
    if(compileMode == CompileModeConstants.Cooperative) {
      throw new Exception("Set not permitted");
    }
    if(value < 0) {
      throw new Exception("Invalid property value");
    }
    compileCount = value;
  }
  get {
    return compileCount;
  }
}

public virtual CompileModeConstants CompileMode {
  set {
    // Only the two defined modes, 0 and 1, pass.
    if(value < CompileModeConstants.Direct || value > CompileModeConstants.Cooperative) {
      throw new Exception("Invalid property value");
    }
    compileMode = value;
  }
  get {
    return compileMode;
  }
}

public virtual string CompilePath {
  set {
    compilePath = value;
  }
  get {
    return compilePath;
  }
}

/// <summary>
/// Builds the message file. It checks the license state, expands and resolves the output directory,
/// and serialises the message form. It then writes the encoded letters to msgN.txt, records N in
/// index.txt and stores N in compileCount.
/// </summary>
public virtual void Compile() {

// A license that Common.LicenseEnabled no longer allows is dropped, and trialDays is set non-zero
// so the check below throws.
if(licensed && Common.LicenseEnabled == 0) {
  licensed = false;
  trialDays = 60;
}

if(!licensed && trialDays != 0) {

  string message = "\r\n";

  if(Common.LicenseEnabled == 0) {
    message += Common.Unshift("Fwbmvbujpo!ibt!foefe-!qmfbtf!wjtju;") + "\r\n\r\n";
    message += Common.Unshift("!!!!!!xxx/dpbmftzt/dpn") + "\r\n\r\n";
    message += Common.Unshift("OfxtXjsf!ibt!tupqqfe!gvodujpojoh/");
  } else {
    message += Common.Unshift("Qmfbtf!foufs!OfxtXjsf") + "\r\n";
    message += Common.Unshift("sfhjtusbujpo!jogpsnbujpo/") + "\r\n\r\n";
    message += Common.Unshift("Usz!svoojoh!uif!Tztufn") + "\r\n";
    message += Common.Unshift("Sfhjtusbujpo!tipsudvu/");
  }

  throw new Exception(message);
}

int index;

// Expand Output Path
string outputPath = null;
if(compilePath != null) {

  // The token match is case-sensitive, and only the text after it is kept, appended to the
  // all-users directory. If the variable is unset, the root of the system directory plus
  // "ProgramData" is used. For example, "C:\Windows\system32" becomes "C:\ProgramData", and
  // "%allusersprofile%\News" then becomes "C:\ProgramData\News".
  string token = "%allusersprofile%";

  int tokenIndex = compilePath.IndexOf(token);
  if(tokenIndex != -1) {

    string allUsersDirectory = Environment.GetEnvironmentVariable("allusersprofile");
    if(Common.IsNullOrEmpty(allUsersDirectory)) {
      allUsersDirectory = Environment.SystemDirectory;
      if(Common.IsNullOrEmpty(allUsersDirectory)) {
        throw new Exception("Cannot get directory");
      }
      index = allUsersDirectory.IndexOf('\\');
      if(index == -1) {
        throw new Exception("Directory string problem");
      }
      allUsersDirectory = allUsersDirectory.Substring(0, index + 1) + "ProgramData";
    }

    outputPath = allUsersDirectory + compilePath.Substring(tokenIndex + token.Length);
  } else {
    outputPath = compilePath;
  }
}

// Set Control Directory
string moduleDirectory = modulePath;

// The module directory keeps its trailing backslash, so a path relative to it resolves inside it.
index = moduleDirectory.LastIndexOf('\\');
if(index == -1) {
  throw new Exception("Path string problem");
}

moduleDirectory = moduleDirectory.Substring(0, index + 1);

// Determine Output Directory
string outputDirectory;
int outputLength;

// An empty path, or one starting with a space, means the module directory. Any other path is
// resolved against the module directory by changing the process's current directory, which stays
// changed after Compile returns.
if(Common.IsNullOrEmpty(outputPath) || outputPath[0] == ' ') {
  outputDirectory = moduleDirectory;
  outputLength = outputDirectory.Length;
} else {
  Directory.SetCurrentDirectory(moduleDirectory);
  outputDirectory = Path.GetFullPath(outputPath);
  outputLength = outputDirectory.Length;
}

if(outputLength == 0) {
  throw new Exception("Path length problem");
}

// A trailing backslash is dropped so that adding "\msg..." does not double it; "C:\App\" becomes
// "C:\App".
if(outputDirectory[outputLength - 1] == '\\') {
  outputDirectory = outputDirectory.Substring(0, outputLength - 1);
}

// Create Output Directory
Directory.CreateDirectory(outputDirectory);

MemoryStream dataStream = new MemoryStream();

if(!SaveData(dataStream, false)) {
  throw new Exception("Error saving data");
}

// The memory stream is rewound so the encoding loop reads from the first byte.
dataStream.Seek(0L, SeekOrigin.Begin);

int messageNumber = GetNextMessageNumber(outputDirectory);
string messagePath = outputDirectory + "\\msg" + messageNumber.ToString() + ".txt";

FileStream messageStream = new FileStream(messagePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

byte[] buffer = new byte[1];
int bytesRead;
byte[] encoded = new byte[2];

index = 0;
while(true) {

  bytesRead = dataStream.Read(buffer, 0, buffer.Length);
  if(bytesRead == 0) {
    break;
  }

  // Each byte becomes two letters, low nibble first; byte 0x4C is written as lowNibbleChars[12]
  // followed by highNibbleChars[4].
  encoded[0] = lowNibbleChars[buffer[0] & 0x0F];
  encoded[1] = highNibbleChars[buffer[0] >> 4 & 0x0F];

  messageStream.Write(encoded, 0, encoded.Length);

  index++;

  // After every 32 input bytes a CR LF follows, giving lines of 64 letters; Uncompile skips these
  // bytes.
  if(index % 32 == 0) {

    // After Every Fixed Number of Bytes Write New Line
    encoded[0] = (byte)'\r';
    encoded[1] = (byte)'\n';

    messageStream.Write(encoded, 0, encoded.Length);
  }
}

messageStream.Close();

// Write New Index File
string indexPath = outputDirectory + "\\index.txt";

// index.txt is replaced only after the message file is closed, so it names the newest complete
// file.
FileStream indexStream = new FileStream(indexPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

buffer = Encoding.Default.GetBytes(messageNumber.ToString());
indexStream.Write(buffer, 0, buffer.Length);
indexStream.Close();

// Update Compile Count
compileCount = messageNumber;

} // Compile

/// <summary>
/// Resets display fields but keeps compile settings. It then rebuilds bytes from pairs of lowercase
/// letters, reading low then high, and loads them as a message-form stream. Every other byte in the
/// file is skipped, a trailing unpaired letter is dropped, and a letter found in neither table adds
/// 0 but still counts towards its pair.
/// </summary>
public virtual void Uncompile(string file) {

  FileStream inputStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

  SetDefaults(false);

  MemoryStream dataStream = new MemoryStream();

  byte[] buffer = new byte[1];
  int bytesRead;
  byte value = 0;
  bool highNibble = false;

  while(true) {

    bytesRead = inputStream.Read(buffer, 0, buffer.Length);
    if(bytesRead == 0) {
      break;
    }

    // value collects the low nibble and then adds the high one, so it must be reset after each
    // completed byte.
    if(buffer[0] >= 'a' && buffer[0] <= 'z') {
      value += DecodeNibble(highNibble, buffer[0]);
      if(highNibble) {
        buffer[0] = value;
        dataStream.Write(buffer, 0, buffer.Length);
        value = 0;
        highNibble = false;
      } else {
        highNibble = true;
      }
    }
  }

  inputStream.Close();

  dataStream.Seek(0L, SeekOrigin.Begin);

  if(!LoadData(dataStream, false)) {
    throw new Exception("Error loading data");
  }
}

/// <summary>
/// Reads the full-state form; the file is closed before a failed load throws. Fields read before
/// the failure keep their new values.
/// </summary>
public virtual void LoadState(string file) {

FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
bool success = LoadData(stream, true);

stream.Close();

if(!success) {
  throw new Exception("File I/O error occurred");
}

} // LoadState

public virtual void SaveState(string file) {

// FileMode.Create truncates an existing file, so a failed save leaves a partial file behind.
FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
bool success = SaveData(stream, true);

stream.Close();

if(!success) {
  throw new Exception("File I/O error occurred");
}

} // SaveState

public virtual string ShowSound {
  set {
    showSound = value;
  }
  get {
    return showSound;
  }
}

public virtual string TrayIcon {
  set {
    trayIcon = value;
  }
  get {
    return trayIcon;
  }
}

public virtual WallpaperStyleConstants WallpaperStyle {
  set {
    // Only values 0 to 2 pass.
    if(value < WallpaperStyleConstants.Center || value > WallpaperStyleConstants.Stretch) {
      throw new Exception("Invalid property value");
    }
    wallpaperStyle = value;
  }
  get {
    return wallpaperStyle;
  }
}

public virtual string WallpaperURL {
  set {
    if(!Common.IsNullOrEmpty(value) && !value.ToLower().StartsWith("http://")) {
      throw new Exception("Invalid property value");
    }
    wallpaperURL = value;
  }
  get {
    return wallpaperURL;
  }
}

public virtual int GradientColor {
  set {
    gradientColor = value;
  }
  get {
    return gradientColor;
  }
}

public virtual GradientTypeConstants GradientType {
  set {
    // Only values 0 to 2 pass.
    if(value < GradientTypeConstants.None || value > GradientTypeConstants.Vertical) {
      throw new Exception("Invalid property value");
    }
    gradientType = value;
  }
  get {
    return gradientType;
  }
}

public virtual int WidthMultiplier {
  set {
    // Accepts 1 to 10; SetDefaults and older streams use 3.
    if(value < 1 || value > 10) {
      throw new Exception("Invalid property value");
    }
    widthMultiplier = value;
  }
  get {
    return widthMultiplier;
  }
}

public virtual DisplayEffectConstants DisplayEffect {
  set {
    // Only values 0 to 3 pass.
    if(value < DisplayEffectConstants.None || value > DisplayEffectConstants.Checkerboard) {
      throw new Exception("Invalid property value");
    }
    displayEffect = value;
  }
  get {
    return displayEffect;
  }
}

} // Class NewsWire

/// <summary>
/// These numeric values are stored as Int32 in saved streams, so changing them changes what
/// existing files mean.
/// </summary>
public enum CompileModeConstants {
  Direct = 0,
  Cooperative = 1,
}

public enum DisplayEffectConstants {
  None = 0,
  Growing = 1,
  Shaking = 2,
  Checkerboard = 3,
}

public enum GradientTypeConstants {
  None = 0,
  Horizontal = 1,
  Vertical = 2,
}

/// <summary>
/// Has the same signature as ComputeLicenseHash, which CheckLicense wraps in it.
/// </summary>
internal delegate bool LicenseHashCallback(string firstValue, string secondValue, ref uint hash);

public enum WallpaperStyleConstants {
  Center = 0,
  Tile = 1,
  Stretch = 2,
}

} // Namespace Norsarex.NewsWire
