/*
 * Shared helpers for the PanelBar. They cover a little-endian binary state format (a header, 16-
 * and 32-bit integers, flags, and length-checked UTF-8 strings), XML attribute writers that skip
 * values equal to a default, a design-time placeholder, and license checks. Each binary reader
 * returns false when a single Read yields fewer bytes than asked, and the writers always return
 * true. A license check first tries a colon-separated string and then three registry values; in
 * both cases a caller-supplied validator computes a number from two parts, and the third part must
 * equal that number's decimal text.
 */
namespace Norsarex.PanelBar
{

using System;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using Microsoft.Win32;
using Norsarex.WebDrillDown;



internal
class Ox2C5
 {



/// <summary>
/// MajorVersion is the product's major version: the state headers carry it, and the registry key path
/// the designer reads ends in it, for example "7.0".
/// </summary>
internal const string Ox990 = "ASP" + ".NE" + "T";
internal const ushort MajorVersion = 0x07;
internal const ushort OxC0F = 0x00;
internal const ushort BuildNumber = 0x78;
internal const ushort Ox7DE = 0x01;
internal const ushort Ox73C = 0x07;
internal const ushort Ox74D = 0x00;








/// <summary>
/// OxEA9 returns false without checking anything while this is zero.
/// </summary>
internal static readonly ushort OxB13 = 0;



/// <summary>
/// Keys whose only role is their object identity; each is a distinct instance.
/// </summary>
internal static readonly object ServerGroupClickEvent = new object();
internal static readonly object ServerItemClickEvent = new object();

/// <summary>
/// Window message numbers used between the designer and the studio; CloseStudioMessage is the one
/// Dispose sends.
/// </summary>
internal const int StudioOpenedMessage = 0x5F5;
internal const int StudioSavedMessage = 0x5F6;
internal const int CloseStudioMessage = 0x5F7;
/// <summary>
/// MessageHandled is the value the designer's message handlers return once they have handled a message.
/// </summary>
internal const int MessageHandled = 0x354FD26C;

/// <summary>
/// Reads the three license strings from the registry through Ox37F, lets the validator compute a
/// number from the first two, and succeeds only if the third equals that number's decimal text
/// exactly; for example, a computed 42 matches "42" but not "042".
/// </summary>
static
bool
CheckRegistryLicense
 (
    string keyPath,
    ushort version,
    LicenseValidator validator
 )
{
   if (keyPath == null || validator == null)
      return false;

   string firstPart = "";
   string secondPart = "";
   string keyText = "";

   bool result = Ox37F (keyPath, version, ref firstPart, ref secondPart, ref keyText);
   if (result != false)
    {
      uint computed = 0;
      result = validator (firstPart, secondPart, ref computed);
      if (result != false)
       {

         if (keyText == computed.ToString())
            return true;
       }
    }


   return false;
}

/// <summary>
/// Accepts only a string of the form "first:second:key", split at the first two colons; for
/// "a:b:42", the validator gets "a" and "b" and its result must print as "42". Any further colons
/// stay inside the key part, and a non-string license fails.
/// </summary>
static
bool
CheckLicenseString
 (
    object license,
    LicenseValidator validator
 )
{
   if (license == null || validator == null)
      return false;

   if (license is string)
    {
      string text = license.ToString();





      int separator = text.IndexOf (':');
      if (separator == -1)
         return false;
      string firstPart = text.Substring (0, separator);

      text = text.Substring (separator + 1);
      separator = text.IndexOf (':');
      if (separator == -1)
         return false;
      string secondPart = text.Substring (0, separator);

      text = text.Substring (separator + 1);
      string keyText = text;


      uint computed = 0;
      bool result = validator (firstPart, secondPart, ref computed);
      if (result != false)
       {

         if (keyText == computed.ToString())
            return true;
       }
    }


   return false;
}

internal static
bool
IsNullOrEmpty
 (
    string text
 )
{

   if (text != null && text.Length != 0)
      return false;

   return true;
}

/// <summary>
/// Only a single space becomes empty; longer runs of spaces are returned as they are.
/// </summary>
internal static
string
SpaceToEmpty
 (
    string text
 )
{

   if (text == " ")
      return "";

   return text;
}

/// <summary>
/// True only when the reader sits on a closing tag with exactly this name.
/// </summary>
internal static
bool
IsEndElement
 (
    XmlTextReader reader,
    string elementName
 )
{

   if (reader.NodeType != XmlNodeType.EndElement)
      return false;

   if (reader.Name != elementName)
      return false;

   return true;
}

/// <summary>
/// Lowers each character code by one and returns null for null input; for example, "b" becomes "a".
/// </summary>
internal static
string
Ox6B4
 (
    string encoded
 )
{

   if (encoded == null)
      return null;


   StringBuilder builder = new StringBuilder ("");
   int length = encoded.Length;
   int index;

   for (index=0;index<length;index++)
    {
      builder.Append ( (char)(encoded[index] - 1));
    }

   return builder.ToString();
}

/// <summary>
/// Reads the 10-byte header: a 4-byte signature and three 2-byte fields, all little-endian. The ref
/// arguments are assigned only after all four reads succeed, so a short stream leaves them
/// unchanged.
/// </summary>
internal static
bool
ReadHeader
 (
    Stream stream,
    ref uint signature,
    ref ushort majorVersion,
    ref ushort minorVersion,
    ref ushort buildVersion
 )
{
   int signatureValue = 0;
   bool result = ReadInt32 (stream, ref signatureValue);

   if (result == false)
      return false;

   short majorValue = 0;
   result = ReadInt16 (stream, ref majorValue);

   if (result == false)
      return false;

   short minorValue = 0;
   result = ReadInt16 (stream, ref minorValue);

   if (result == false)
      return false;

   short buildValue = 0;
   result = ReadInt16 (stream, ref buildValue);

   if (result == false)
      return false;

   signature = (uint)signatureValue;
   majorVersion = (ushort)majorValue;
   minorVersion = (ushort)minorValue;
   buildVersion = (ushort)buildValue;

   return true;
}

/// <summary>
/// The third 2-byte field is always BuildNumber, not a caller value. Together with the signature it makes
/// 10 bytes, the same layout ReadHeader reads.
/// </summary>
internal static
bool
WriteHeader
 (
    Stream stream,
    uint signature,
    ushort majorVersion,
    ushort minorVersion
 )
{

   bool result = WriteInt32 (stream, (int)signature);
   if (result == false)
      return false;

   result = WriteInt16 (stream, (short)majorVersion);
   if (result == false)
      return false;

   result = WriteInt16 (stream, (short)minorVersion);
   if (result == false)
      return false;

   // This fills the field ReadHeader returns as the build number.
   result = WriteInt16 (stream, (short)BuildNumber);
   if (result == false)
      return false;

   return true;
}

internal static
bool
ReadInt16
 (
    Stream stream,
    ref short value
 )
{

   byte[] buffer = new byte [2];
   int read = stream.Read (buffer, 0, buffer.Length);
   if (read != buffer.Length)
      return false;

   // Low byte comes first; for example, bytes 34 12 give 0x1234.
   value = (short)(((int)buffer[1] << 8) | ((int)buffer[0]));

   return true;
}

internal static
bool
WriteInt16
 (
    Stream stream,
    short value
 )
{

   byte[] buffer = new byte [2];
   // Writes the low byte first, the order ReadInt16 expects.
   buffer[1] = (byte) (value >> 8);
   buffer[0] = (byte) (value);
   stream.Write (buffer, 0, buffer.Length);


   return true;
}

/// <summary>
/// Writes nothing when the value equals the default, so defaults stay out of the markup; it always
/// returns true.
/// </summary>
internal static
bool
WriteInt16Attribute
 (
    XmlTextWriter writer,
    short value,
    string attributeName,
    short defaultValue
 )
{

   if (value == defaultValue)
      return true;

   writer.WriteAttributeString (attributeName, value.ToString());

   return true;
}

internal static
bool
ReadInt32
 (
    Stream stream,
    ref int value
 )
{

   byte[] buffer = new byte [4];
   int read = stream.Read (buffer, 0, buffer.Length);
   if (read != buffer.Length)
    {
      return false;
    }

   // For example, bytes 78 56 34 12 give 0x12345678.
   value = ((int)buffer[3] << 24) |
           ((int)buffer[2] << 16) |
           ((int)buffer[1] << 8) |
           ((int)buffer[0]);

   return true;
}

internal static
bool
WriteInt32
 (
    Stream stream,
    int value
 )
{

   byte[] buffer = new byte [4];
   buffer[3] = (byte) (value >> 24);
   buffer[2] = (byte) (value >> 16);
   buffer[1] = (byte) (value >> 8);
   buffer[0] = (byte) (value);
   stream.Write (buffer, 0, buffer.Length);


   return true;
}

internal static
bool
WriteInt32Attribute
 (
    XmlTextWriter writer,
    int value,
    string attributeName,
    int defaultValue
 )
{

   if (value == defaultValue)
      return true;

   writer.WriteAttributeString (attributeName, value.ToString());

   return true;
}

internal static
bool
ReadInt16Boolean
 (
    Stream stream,
    ref bool value
 )
{

   byte[] buffer = new byte [2];
   int read = stream.Read (buffer, 0, buffer.Length);
   if (read != buffer.Length)
    {
      return false;
    }

   // Either byte being nonzero reads as true; WriteInt16Boolean writes FF FF for true and 00 00
   // for false.
   value = (buffer[0] != 0) || (buffer[1] != 0);

   return true;
}

internal static
bool
WriteInt16Boolean
 (
    Stream stream,
    bool value
 )
{

   byte[] buffer = new byte [2];
   buffer[1] = (value == true ? (byte)0xFF : (byte)0x00);
   buffer[0] = (value == true ? (byte)0xFF : (byte)0x00);
   stream.Write (buffer, 0, buffer.Length);

   return true;
}

/// <summary>
/// A 4-byte flag. Any nonzero byte reads as true. WriteInt32Boolean writes 1 or 0 in the first byte.
/// </summary>
internal static
bool
ReadInt32Boolean
 (
    Stream stream,
    ref bool value
 )
{

   byte[] buffer = new byte [4];
   int read = stream.Read (buffer, 0, buffer.Length);
   if (read != buffer.Length)
    {
      return false;
    }

   value = (buffer[0] != 0) ||
           (buffer[1] != 0) ||
           (buffer[2] != 0) ||
           (buffer[3] != 0);

   return true;
}

internal static
bool
WriteInt32Boolean
 (
    Stream stream,
    bool value
 )
{

   byte[] buffer = new byte [4];
   buffer[3] = (byte)0x00;
   buffer[2] = (byte)0x00;
   buffer[1] = (byte)0x00;
   buffer[0] = (value == true ? (byte)0x01 : (byte)0x00);
   stream.Write (buffer, 0, buffer.Length);

   return true;
}

internal static
bool
WriteBooleanAttribute
 (
    XmlTextWriter writer,
    bool value,
    string attributeName,
    bool defaultValue
 )
{

   // The attribute is written, as "True" or "False", only when the value differs from the default.
   if ((value == true && defaultValue == true) ||
       (value == false && defaultValue == false))
      return true;

   writer.WriteAttributeString (attributeName, value.ToString());

   return true;
}

/// <summary>
/// Reads a length, its bitwise complement as a check, then the bytes. The length counts a trailing
/// zero byte, which is dropped; a length of zero reads back as null.
/// </summary>
internal static
bool
ReadString
 (
    Stream stream,
    ref string value
 )
{

   int length = 0;
   bool result = ReadInt32 (stream, ref length);

   if (result == false)
      return false;

   int check = 0;
   result = ReadInt32 (stream, ref check);

   if (result == false)
      return false;

   // A check that is not the complement of the length means the data is not a string record, and
   // reading stops.
   if (length != ~check)
    {

      return false;
    }
   if (length == 0)
      value = null;
   else
    {
      byte[] buffer = new byte [(uint)length];
      int read = stream.Read (buffer, 0, length);
      if (read != length)
         return false;
      if (buffer[length - 1] == 0)
         length--;
      value = Encoding.UTF8.GetString (buffer, 0, length);
    }

   return true;
}

/// <summary>
/// Writes the byte count plus one for a zero terminator, its complement, then the bytes. For "ab",
/// that is 3, -4, then 61 62 00. Null writes length 0 and no bytes, while "" writes length 1 and
/// one zero byte, which reads back as "".
/// </summary>
internal static
bool
WriteString
 (
    Stream stream,
    string value
 )
{


   int length = 0;
   if (value != null)
      length = Encoding.UTF8.GetByteCount (value) + 1;

   bool result = WriteInt32 (stream, length);
   if (result == false)
      return false;

   int check = ~ length;
   result = WriteInt32 (stream, check);
   if (result == false)
      return false;

   if (length != 0)
    {
      byte[] buffer = new byte [(uint)length];

      // The encoded text fills all but the last byte, and the terminator is set next.
      Encoding.UTF8.GetBytes (value, 0, value.Length, buffer, 0);

      buffer[length - 1] = (byte)0x00;
      stream.Write (buffer, 0, length);
    }

   return true;
}

internal static
bool
WriteStringAttribute
 (
    XmlTextWriter writer,
    string value,
    string attributeName,
    string defaultValue
 )
{

   // Null and empty count as equal here, so a null value with an empty default writes nothing.
   if (value == null)
      value = "";
   if (defaultValue == null)
      defaultValue = "";
   if (value == defaultValue)
      return true;

   writer.WriteAttributeString (attributeName, value);

   return true;
}

/// <summary>
/// Renders a bordered inline box captioned with the control's ID, or with its type name when there
/// is no ID.
/// </summary>
internal static
void
RenderPlaceholder
 (
    WebControl control,
    HtmlTextWriter writer
 )
{

   writer.Write ("<span style=\"border-color:#f14d53 #8fa1be #2f4c7c #5f779d;border-style:solid;border-width:3px;display:inline-" +
         "block;padding:1px 2px 1px 2px;\">");

   string caption = control.ID;
   if (Ox2C5.IsNullOrEmpty (caption))
    {
      Type controlType = control.GetType();
      caption = controlType.Name;
    }

   writer.Write (caption);
   writer.Write ("</span>");
}

/// <summary>
/// Opens the key under keyPath whose name is version and OxC0F joined by a dot (7 and 0 give "7.0")
/// and reads three string values. The ref outputs are set only when all three are strings; a
/// missing key, a non-string value or an exception returns false, and the key is closed on each
/// path.
/// </summary>
internal static
bool
Ox37F
 (
    string keyPath,
    ushort version,
    ref string firstPart,
    ref string secondPart,
    ref string keyText
 )
{

   RegistryKey key = null;

   try
    {

      // In a 64-bit process, the path is redirected to the 32-bit view of the key, e.g.
      // "Software\Norsarex\X" becomes "Software\Wow6432Node\Norsarex\X".
      if (IntPtr.Size == 8)
         keyPath = keyPath.Replace ("Software\\Norsarex", "Software\\Wow6432Node\\Norsarex");

      string valueName;
      string subKeyName;
      object firstValue;
      object secondValue;
      object keyValue;


      subKeyName = version.ToString() + "." + OxC0F.ToString();

      key = Registry.LocalMachine.OpenSubKey (keyPath + "\\" + subKeyName);
      if (key == null)
         return false;

      valueName = Ox6B4 ("VtfsObnf");
      firstValue = key.GetValue (valueName);
      if (firstValue is string == false)
       {
         key.Close();
         return false;
       }
      valueName = Ox6B4 ("DpnqbozObnf");
      secondValue = key.GetValue (valueName);
      if (secondValue is string == false)
       {
         key.Close();
         return false;
       }
      valueName = Ox6B4 ("BddfttLfz");
      keyValue = key.GetValue (valueName);
      if (keyValue is string == false)
       {
         key.Close();
         return false;
       }


      firstPart = firstValue.ToString();
      secondPart = secondValue.ToString();
      keyText = keyValue.ToString();
    }

   catch
    {
      if (key != null)
         key.Close();
      return false;
    }

   if (key != null)
      key.Close();

   return true;
}

/// <summary>
/// Returns false for a null key path or validator, or while OxB13 is zero; otherwise the license
/// string is tried first and the registry second.
/// </summary>
internal static
bool
OxEA9
 (
    string keyPath,
    ushort version,
    object license,
    LicenseValidator validator
 )
{

   if (keyPath == null || validator == null)
      return false;


   if (OxB13 == 0)
      return false;

   bool result = CheckLicenseString (license, validator);
   if (result != false)
      return true;
   result = CheckRegistryLicense (keyPath, version, validator);
   if (result != false)
      return true;

   return false;
}


 };


}
