namespace Norsarex.WebDrillDown
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml;
	using Microsoft.Win32;

	/// <summary>
	/// Provides a collection of Assistant functions.
	/// </summary>
	internal class Assistant
	{
		#region "Local variables"

		// ===================================================================
		// Local vars
		// ===================================================================

		/// <summary>Platform name</summary>
		internal const string kMDelimiters1="ASP.NET";
		/// <summary>Start marker</summary>
		internal const ushort kMControlStart=1;
		/// <summary>End marker</summary>
		internal const ushort kMControlEnd=0;
		/// <summary>Build number written into stream headers</summary>
		internal const ushort kMBuildNumber=120;
		/// <summary>Version major number</summary>
		internal const ushort kMLibraryVersionMajor=1;
		/// <summary>Version minor number</summary>
		internal const ushort kMLibraryVersionMinor=7;
		/// <summary>Version patch</summary>
		internal const ushort kMLibraryVersionPatch=0;
		/// <summary>Format identifier</summary>
		internal const int kSControlBytes1=1525;
		/// <summary>Format identifier</summary>
		internal const int kSControlBytes2=1526;
		/// <summary>Format identifier</summary>
		internal const int kSControlBytes3=1527;
		/// <summary>Identifier value</summary>
		internal const int kSEnumeration=894423660;
		/// <summary>License mode</summary>
		internal static readonly ushort kVLicenseMode;

		#endregion

		#region "Private methods"

		// ===================================================================
		// Private methods
		// ===================================================================

		/// <summary>
		/// Verifies the licensing information stored in the registry.
		/// </summary>
		/// <param name="path">the registry path to access</param>
		/// <param name="version">the version sub key to use</param>
		/// <param name="validator">function that computes the access key</param>
		/// <returns>true on success, false on failure</returns>
		private static bool VerifyRegistryLicense(string path,ushort version,LicenseValidator validator)
		{
			// A null path or validator counts as not licensed rather than raising an error.
			if (path==null || validator==null)
			{
				return false;
			}

			string first="";
			string second="";
			string key="";

			// Read failure, such as a missing key or a value that is not a string, means not
			// licensed.
			bool ret=ReadRegistration(path,version,ref first,ref second,ref key);
			if (ret)
			{
				uint janus=0;
				ret=validator.Invoke(first,second,ref janus);
				// The validator computes a number from the first two values, and the stored key
				// must equal its decimal text exactly. No trimming or case folding is done.
				if (ret && key==janus.ToString())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Verifies licensing information given as a colon separated string.
		/// </summary>
		/// <param name="license">the license value</param>
		/// <param name="validator">function that computes the access key</param>
		/// <returns>true on success, false on failure</returns>
		private static bool VerifyLicenseString(object license,LicenseValidator validator)
		{
			if (license==null || validator==null)
			{
				return false;
			}

			// Only string licenses are parsed; any other object type fails.
			if (license is string)
			{
				string str=license.ToString();
				// The format is first:second:key. Missing either colon fails, and any later colons
				// stay part of the key.
				int i=str.IndexOf(':');
				if (i==-1)
				{
					return false;
				}
				string first=str.Substring(0,i);

				// Example: "a:b:123" gives first "a", second "b" and key "123".
				str=str.Substring(i+1);
				i=str.IndexOf(':');
				if (i==-1)
				{
					return false;
				}
				string second=str.Substring(0,i);

				str=str.Substring(i+1);
				string key=str;

				uint janus=0;
				bool ret=validator.Invoke(first,second,ref janus);
				if (ret && key==janus.ToString())
				{
					return true;
				}
			}

			return false;
		}

		#endregion

		#region "Internal functions"

		// ===================================================================
		// Internal functions
		// ===================================================================

		/// <summary>
		/// Tests if a string is empty.
		/// </summary>
		/// <param name="str">the string to test</param>
		/// <returns>true if it is null or length zero, false otherwise</returns>
		internal static bool IsEmpty(string str)
		{
			// A string of whitespace counts as not empty.
			return (str==null || str.Length==0);
		}

		/// <summary>
		/// Corrects strings that would normally contain null but cannot due to persistence constraints.
		/// </summary>
		/// <param name="str">the string to correct</param>
		/// <returns>the corrected string</returns>
		internal static string RestoreEmpty(string str)
		{
			// A single space stands in for an empty string that the stored form cannot hold, so an
			// actual single-space value cannot survive a round trip.
			return (str==" ")?"":str;
		}

		/// <summary>
		/// Determine's if the current node is the target end element.
		/// </summary>
		/// <param name="xmlReader">the reader object</param>
		/// <param name="element">the end element</param>
		/// <returns>true if found, false if not found</returns>
		internal static bool IsEndElement(XmlTextReader xmlReader,string element)
		{
			// Only the name of an end element is checked, so a start tag with the same name does
			// not match.
			if (xmlReader.NodeType!=XmlNodeType.EndElement)
			{
				return false;
			}
			if (xmlReader.Name!=element)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Shifts each character of a string down by one.
		/// </summary>
		/// <param name="str">the string to decode</param>
		/// <returns>the decoded string</returns>
		internal static string Decode(string str)
		{
			if (str==null)
			{
				return null;
			}

			// Each char is moved down by one code unit; a char with value zero wraps around to the
			// highest char value.
			StringBuilder sb=new StringBuilder("");
			int len=str.Length;
			for (int i=0; i<len; i++)
			{
				sb.Append((char)(str[i]-1));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Reads a stream header.
		/// </summary>
		/// <param name="stream">the stream to read</param>
		/// <param name="signature">the signature read</param>
		/// <param name="major">the major version read</param>
		/// <param name="minor">the minor version read</param>
		/// <param name="build">the build number read</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool ReadHeader(Stream stream,ref uint signature,ref ushort major,ref ushort minor,ref ushort build)
		{
			// The header is 10 bytes: a 32-bit signature, then the major, minor and build numbers
			// at 16 bits each, all little-endian.
			int sig=0;
			bool ret=ReadInt32(stream,ref sig);
			if (!ret)
			{
				return false;
			}
			short maj=0;
			ret=ReadInt16(stream,ref maj);
			if (!ret)
			{
				return false;
			}
			short min=0;
			ret=ReadInt16(stream,ref min);
			if (!ret)
			{
				return false;
			}
			short bld=0;
			ret=ReadInt16(stream,ref bld);
			if (!ret)
			{
				return false;
			}

			// The out values are assigned only once every field has been read, so a short stream
			// leaves the caller's values unchanged.
			signature=(uint)sig;
			major=(ushort)maj;
			minor=(ushort)min;
			build=(ushort)bld;
			return true;
		}

		/// <summary>
		/// Writes a stream header.
		/// </summary>
		/// <param name="stream">the stream to write</param>
		/// <param name="signature">the signature</param>
		/// <param name="major">the major version</param>
		/// <param name="minor">the minor version</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool WriteHeader(Stream stream,uint signature,ushort major,ushort minor)
		{
			bool ret=WriteInt32(stream,(int)signature);
			if (!ret)
			{
				return false;
			}
			ret=WriteInt16(stream,(short)major);
			if (!ret)
			{
				return false;
			}
			ret=WriteInt16(stream,(short)minor);
			if (!ret)
			{
				return false;
			}
			// The build number is always kMBuildNumber and cannot be passed in, so reading this
			// header returns the library build, whatever the caller's version.
			ret=WriteInt16(stream,(short)kMBuildNumber);
			if (!ret)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads a 16-bit integer.
		/// </summary>
		/// <param name="stream">the stream to read</param>
		/// <param name="value">the value read</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool ReadInt16(Stream stream,ref short value)
		{
			byte[] data=new byte[2];
			// A single Read call is treated as all-or-nothing: a stream that returns fewer bytes
			// now, but more later, still counts as failure.
			int read=stream.Read(data,0,data.Length);
			if (read!=data.Length)
			{
				return false;
			}
			// Little-endian: bytes 0x34, 0x12 give 0x1234. The cast brings back negative values.
			value=(short)((data[1]<<8)+data[0]);
			return true;
		}

		/// <summary>
		/// Writes a 16-bit integer.
		/// </summary>
		/// <param name="stream">the stream to write</param>
		/// <param name="value">the value to write</param>
		/// <returns>always true</returns>
		internal static bool WriteInt16(Stream stream,short value)
		{
			byte[] data=new byte[2];
			data[1]=(byte)(value>>8);
			data[0]=(byte)value;
			// Unlike the readers, there is no failure path; exceptions from the stream propagate.
			stream.Write(data,0,data.Length);
			return true;
		}

		/// <summary>
		/// Writes a 16-bit integer attribute unless it equals the default.
		/// </summary>
		/// <param name="writer">the xml writer</param>
		/// <param name="value">the value to write</param>
		/// <param name="attribute">the attribute name</param>
		/// <param name="defaultValue">the default value</param>
		/// <returns>always true</returns>
		internal static bool WriteInt16Attribute(XmlTextWriter writer,short value,string attribute,short defaultValue)
		{
			// Default values are left out of the XML, so the reader must apply the same default
			// when the attribute is missing.
			if (value==defaultValue)
			{
				return true;
			}
			writer.WriteAttributeString(attribute,value.ToString());
			return true;
		}

		/// <summary>
		/// Reads a 32-bit integer.
		/// </summary>
		/// <param name="stream">the stream to read</param>
		/// <param name="value">the value read</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool ReadInt32(Stream stream,ref int value)
		{
			byte[] data=new byte[4];
			int read=stream.Read(data,0,data.Length);
			if (read!=data.Length)
			{
				return false;
			}
			// Little-endian: bytes 01 00 00 80 give 0x80000001, which is negative as an int.
			value=(data[3]<<24)+(data[2]<<16)+(data[1]<<8)+data[0];
			return true;
		}

		/// <summary>
		/// Writes a 32-bit integer.
		/// </summary>
		/// <param name="stream">the stream to write</param>
		/// <param name="value">the value to write</param>
		/// <returns>always true</returns>
		internal static bool WriteInt32(Stream stream,int value)
		{
			byte[] data=new byte[4];
			data[3]=(byte)(value>>24);
			data[2]=(byte)(value>>16);
			data[1]=(byte)(value>>8);
			data[0]=(byte)value;
			stream.Write(data,0,data.Length);
			return true;
		}

		/// <summary>
		/// Writes a 32-bit integer attribute unless it equals the default.
		/// </summary>
		/// <param name="writer">the xml writer</param>
		/// <param name="value">the value to write</param>
		/// <param name="attribute">the attribute name</param>
		/// <param name="defaultValue">the default value</param>
		/// <returns>always true</returns>
		internal static bool WriteInt32Attribute(XmlTextWriter writer,int value,string attribute,int defaultValue)
		{
			if (value==defaultValue)
			{
				return true;
			}
			writer.WriteAttributeString(attribute,value.ToString());
			return true;
		}

		/// <summary>
		/// Reads a 16-bit boolean.
		/// </summary>
		/// <param name="stream">the stream to read</param>
		/// <param name="value">the value read</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool ReadBool16(Stream stream,ref bool value)
		{
			byte[] data=new byte[2];
			int read=stream.Read(data,0,data.Length);
			if (read!=data.Length)
			{
				return false;
			}
			// Any nonzero byte means true, so both the 255 written here and other nonzero values
			// read as true.
			value=(data[0]!=0 || data[1]!=0);
			return true;
		}

		/// <summary>
		/// Writes a 16-bit boolean.
		/// </summary>
		/// <param name="stream">the stream to write</param>
		/// <param name="value">the value to write</param>
		/// <returns>always true</returns>
		internal static bool WriteBool16(Stream stream,bool value)
		{
			byte[] data=new byte[2];
			// True is written as 0xFFFF, unlike WriteBool32 which writes 1.
			data[1]=(byte)(value?255:0);
			data[0]=(byte)(value?255:0);
			stream.Write(data,0,data.Length);
			return true;
		}

		/// <summary>
		/// Reads a 32-bit boolean.
		/// </summary>
		/// <param name="stream">the stream to read</param>
		/// <param name="value">the value read</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool ReadBool32(Stream stream,ref bool value)
		{
			byte[] data=new byte[4];
			int read=stream.Read(data,0,data.Length);
			if (read!=data.Length)
			{
				return false;
			}
			// Any nonzero byte reads as true.
			value=(data[0]!=0 || data[1]!=0 || data[2]!=0 || data[3]!=0);
			return true;
		}

		/// <summary>
		/// Writes a 32-bit boolean.
		/// </summary>
		/// <param name="stream">the stream to write</param>
		/// <param name="value">the value to write</param>
		/// <returns>always true</returns>
		internal static bool WriteBool32(Stream stream,bool value)
		{
			byte[] data=new byte[4];
			data[3]=0;
			data[2]=0;
			data[1]=0;
			data[0]=(byte)(value?1:0);
			stream.Write(data,0,data.Length);
			return true;
		}

		/// <summary>
		/// Writes a boolean attribute unless it equals the default.
		/// </summary>
		/// <param name="writer">the xml writer</param>
		/// <param name="value">the value to write</param>
		/// <param name="attribute">the attribute name</param>
		/// <param name="defaultValue">the default value</param>
		/// <returns>always true</returns>
		internal static bool WriteBoolAttribute(XmlTextWriter writer,bool value,string attribute,bool defaultValue)
		{
			if (value==defaultValue)
			{
				return true;
			}
			// bool.ToString gives "True" or "False", capitalized.
			writer.WriteAttributeString(attribute,value.ToString());
			return true;
		}

		/// <summary>
		/// Reads a length-prefixed UTF-8 string.
		/// </summary>
		/// <param name="stream">the stream to read</param>
		/// <param name="value">the value read</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool ReadString(Stream stream,ref string value)
		{
			// Layout: a 32-bit length, its bitwise complement as a check, then the length in
			// bytes, which includes a trailing zero.
			int length=0;
			bool ret=ReadInt32(stream,ref length);
			if (!ret)
			{
				return false;
			}
			int check=0;
			ret=ReadInt32(stream,ref check);
			if (!ret)
			{
				return false;
			}
			// A length without its matching complement, as in a damaged or foreign stream, is
			// rejected before any buffer is allocated.
			if (length!=~check)
			{
				return false;
			}

			// Length zero stands for null, so null and an empty string differ: an empty string is
			// written with length 1.
			if (length==0)
			{
				value=null;
			}
			else
			{
				// A negative length that passed the check makes this allocation throw rather than
				// return false.
				byte[] data=new byte[length];
				int read=stream.Read(data,0,length);
				if (read!=length)
				{
					return false;
				}
				// Only one trailing zero byte is removed; a zero byte inside the text is kept.
				if (data[length-1]==0)
				{
					length--;
				}
				value=Encoding.UTF8.GetString(data,0,length);
			}
			return true;
		}

		/// <summary>
		/// Writes a length-prefixed UTF-8 string.
		/// </summary>
		/// <param name="stream">the stream to write</param>
		/// <param name="value">the value to write</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool WriteString(Stream stream,string value)
		{
			int length=0;
			if (value!=null)
			{
				// One extra byte for the terminating zero. Example: "abc" gives a length of 4 and
				// a check of -5.
				length=Encoding.UTF8.GetByteCount(value)+1;
			}
			bool ret=WriteInt32(stream,length);
			if (!ret)
			{
				return false;
			}
			int check=~length;
			ret=WriteInt32(stream,check);
			if (!ret)
			{
				return false;
			}
			if (length!=0)
			{
				byte[] data=new byte[length];
				Encoding.UTF8.GetBytes(value,0,value.Length,data,0);
				// This sets the terminator in place; the encoded text fills only the bytes before
				// it.
				data[length-1]=0;
				stream.Write(data,0,length);
			}
			return true;
		}

		/// <summary>
		/// Writes a string attribute unless it equals the default.
		/// </summary>
		/// <param name="writer">the xml writer</param>
		/// <param name="value">the value to write</param>
		/// <param name="attribute">the attribute name</param>
		/// <param name="defaultValue">the default value</param>
		/// <returns>always true</returns>
		internal static bool WriteStringAttribute(XmlTextWriter writer,string value,string attribute,string defaultValue)
		{
			// Null and the default are both compared as empty strings, so a null value is never
			// written when the default is null or empty.
			if (value==null)
			{
				value="";
			}
			if (defaultValue==null)
			{
				defaultValue="";
			}
			if (value==defaultValue)
			{
				return true;
			}
			writer.WriteAttributeString(attribute,value);
			return true;
		}

		/// <summary>
		/// Draws the control code.
		/// </summary>
		/// <param name="writer">the writer</param>
		internal static void RenderDesignPlaceholder(System.Web.UI.WebControls.WebControl control,HtmlTextWriter writer)
		{
			// This markup is written straight out; only the ID is shown, and it is not encoded.
			writer.Write("<span");
			writer.Write(" style=\"border-color:#f14d53 #8fa1be #2f4c7c #5f779d;border-style:solid;border-width:3px;display:inline-block;padding:1px 2px 1px 2px;\"");
			writer.Write(">");

			string ID=control.ID;
			if (Assistant.IsEmpty(ID))
			{
				// With no ID, the type name is shown instead, so the placeholder is never empty.
				Type type=control.GetType();
				ID=type.Name;
			}
			writer.Write(ID);

			writer.Write("</span>");
		}

		/// <summary>
		/// Reads the registration values from the registry.
		/// </summary>
		/// <param name="path">the registry path to access</param>
		/// <param name="version">the version sub key to use</param>
		/// <param name="first">the first registration value</param>
		/// <param name="second">the second registration value</param>
		/// <param name="key">the registered access key</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool ReadRegistration(string path,ushort version,ref string first,ref string second,ref string key)
		{
			RegistryKey r=null;

			try
			{
				// A 64-bit process rewrites the path to the 32-bit registry view. The replace is
				// case-sensitive and only changes paths that contain that exact prefix.
				if (IntPtr.Size==8)
				{
					path=path.Replace("Software\\Norsarex","Software\\Wow6432Node\\Norsarex");
				}

				ushort patch=0;
				// The patch part is always 0, so the subkey is "<version>.0", e.g. "1.0" for
				// version 1.
				string subKey=version.ToString()+"."+patch.ToString();
				r=Registry.LocalMachine.OpenSubKey(path+"\\"+subKey);
				if (r==null)
				{
					return false;
				}

				object firstValue=r.GetValue(Decode("VtfsObnf"));
				// Each value must be a string; a missing value or a value of another registry type
				// fails.
				if (!(firstValue is string))
				{
					r.Close();
					return false;
				}

				object secondValue=r.GetValue(Decode("DpnqbozObnf"));
				if (!(secondValue is string))
				{
					r.Close();
					return false;
				}

				object keyValue=r.GetValue(Decode("BddfttLfz"));
				if (!(keyValue is string))
				{
					r.Close();
					return false;
				}

				// The ref values are set only after all three checks pass, so on failure the
				// caller's values stay as they were.
				first=firstValue.ToString();
				second=secondValue.ToString();
				key=keyValue.ToString();
			}
			catch
			{
				if (r!=null) r.Close();
				return false;
			}

			if (r!=null) r.Close();
			return true;
		}

		/// <summary>
		/// Sets up the wrapper for the license verification.
		/// </summary>
		/// <param name="path">the registry path to access</param>
		/// <param name="version">the version sub key to use</param>
		/// <param name="license">the license value</param>
		/// <param name="validator">function that computes the access key</param>
		/// <returns>true on success, false on failure</returns>
		internal static bool VerifyLicense(string path,ushort version,object license,LicenseValidator validator)
		{
			if (path==null || validator==null)
			{
				return false;
			}

			// License mode 0 rejects every license before either source is checked.
			if (Assistant.kVLicenseMode==0)
			{
				return false;
			}

			// The license string passed in is tried first; the registry is used only when it does
			// not validate.
			bool ret=VerifyLicenseString(license,validator);
			if (ret)
			{
				return true;
			}
			ret=VerifyRegistryLicense(path,version,validator);
			if (ret)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Computes the expiration date.
		/// </summary>
		/// <param name="key">the key value to access</param>
		/// <param name="value">the initial value</param>
		/// <returns>the actual days remaining</returns>
		internal static int GetTrialDays(string key,byte value)
		{
			if (key==null)
			{
				return 0;
			}

			// In license mode 1, 60 is always returned without reading the registry.
			if (Assistant.kVLicenseMode==1)
			{
				return 60;
			}

			RegistryKey r=null;
			string str="";
			try
			{
				r=Registry.ClassesRoot.OpenSubKey(key);
				if (r==null)
				{
					return -1;
				}

				// The default value of the key is used. It must be a string of at least 32 chars,
				// because the decode below reads chars 0 to 31.
				object obj=r.GetValue(null);
				if (!(obj is string))
				{
					r.Close();
					return -1;
				}
				str=(string)obj;
				if (str.Length<32)
				{
					r.Close();
					return -1;
				}
			}
			catch
			{
				if (r!=null) r.Close();
				return -1;
			}

			if (r!=null) r.Close();

			// Rough day count: 365 per year plus 30.42 per month plus the day, rounded. Example:
			// 2000-01-15 gives 730000+30.42+15+0.5, or 730045.
			int min=(int)(365*(int)DateTime.Now.Year+30.42*(int)DateTime.Now.Month+(int)DateTime.Now.Day+0.5);

			byte[] expire=new byte[16];
			// Each byte comes from two chars: the first gives the low four bits as an offset from
			// 'a', the second the high four bits as an offset from 'k'. A running offset is then
			// subtracted.
			for (int i=0; i<expire.Length; i++)
			{
				expire[i]=(byte)(str[2*i]-'a');
				expire[i]|=(byte)((str[2*i+1]-'k')<<4);
				expire[i]-=value;
				// The offset becomes 2*value+1 in byte arithmetic, wrapping at 256. Example: 3, 7,
				// 15, 31.
				value+=(byte)(value+1);
			}

			// Year, month and day are 16-bit little-endian fields at bytes 0-1, 2-3 and 6-7; bytes
			// 4-5 and 8-15 are not used.
			int year=expire[1]<<8|expire[0];
			int month=expire[3]<<8|expire[2];
			int day=expire[7]<<8|expire[6];
			int compare=(int)(365*year+30.42*month+day+0.5);

			// This is the number of days from the decoded date to today. A date in the future is
			// treated as 30.
			int actualDays=min-compare;
			if (actualDays<0)
			{
				actualDays=30;
			}

			// This substring needs chars 20 to 25, which the length check above ensures.
			if (str.Substring(20,6)=="deripx" && actualDays<60)
			{
				actualDays=60;
			}

			// Results below 30 return 0, so the caller sees 0, -1 or a value of at least 30.
			if (actualDays>=30)
			{
				return actualDays;
			}
			return 0;
		}

		#endregion
	}
}
