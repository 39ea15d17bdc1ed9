/*
 * Reads and writes a little-endian binary stream format made of headers, 16- and 32-bit integers,
 * booleans and length-checked strings. It also checks a license, either from registry values or
 * from a colon-separated text. Each Read method fills its ref argument only after all its bytes
 * have arrived, and returns false on a short read, so callers chain the calls and stop at the
 * first false. The integer and boolean Write methods always return true but keep the bool shape,
 * so write calls chain the same way. IsLicensed tries ReadRegistryLicense first, falls back to the
 * text, and verifies both through the caller's hash callback.
 */
using System;

namespace Norsarex.NewsWire
{
	class Common
	{
internal const ushort MajorVersion = 1;
internal const ushort MinorVersion = 2;
/// <summary>
/// WriteHeader writes this value into the build field of every header, whatever the caller passes.
/// </summary>
internal const ushort BuildNumber = 93;
internal const ushort StreamVersionMajor = 1;
internal const ushort StreamVersionMinor = 0;
/// <summary>
/// Returns true for null and for a zero-length string.
/// </summary>
internal static bool IsNullOrEmpty(string text)
		{
			if (text != null && text.Length != 0)
				return false;
			return true;
		}

		/// <summary>
		/// Returns a copy with each character code lowered by one, and null stays null. The
		/// registry value names below are stored in this shifted form.
		/// </summary>
		internal static string Unshift(string text)
		{
			if (text == null)
				return null;
			System.Text.StringBuilder builder = new System.Text.StringBuilder("");
			for (int length = text.Length, index = 0; index < length; index++)
				builder.Append((char)(text[index] - 1));
			return builder.ToString();
		}

		/// <summary>
		/// The header is ten bytes: a 32-bit signature, then major, minor and build as 16-bit
		/// values. The ref arguments are assigned only after all four reads succeed, so a failed
		/// read leaves them unchanged.
		/// </summary>
		internal static bool ReadHeader(System.IO.Stream stream, ref uint signature, ref ushort major, ref ushort minor, ref ushort build)
		{
			int signatureValue = 0;
			bool ok = ReadInt32(stream, ref signatureValue);
			if (!ok)
				return false;
			short majorValue = 0;
			ok = ReadInt16(stream, ref majorValue);
			if (!ok)
				return false;
			short minorValue = 0;
			ok = ReadInt16(stream, ref minorValue);
			if (!ok)
				return false;
			short buildValue = 0;
			ok = ReadInt16(stream, ref buildValue);
			if (!ok)
				return false;
			signature = (uint)signatureValue;
			major = (ushort)majorValue;
			minor = (ushort)minorValue;
			build = (ushort)buildValue;
			return true;
		}

		/// <summary>
		/// Writes the same ten-byte layout that ReadHeader expects, but the build field always
		/// comes from BuildNumber.
		/// </summary>
		internal static bool WriteHeader(System.IO.Stream stream, uint signature, ushort major, ushort minor)
		{
			bool ok = WriteInt32(stream, (int)signature);
			if (!ok)
				return false;
			ok = WriteInt16(stream, (short)major);
			if (!ok)
				return false;
			ok = WriteInt16(stream, (short)minor);
			if (!ok)
				return false;
			ok = WriteInt16(stream, (short)BuildNumber);
			if (!ok)
				return false;
			return true;
		}

		/// <summary>
		/// Reads little-endian, so the bytes 0x34 0x12 give 0x1234. A read that returns fewer bytes
		/// than requested, which Stream.Read permits, is reported as a failure.
		/// </summary>
		internal static bool ReadInt16(System.IO.Stream stream, ref short value)
		{
			byte[] buffer = new byte[2];
			int bytesRead = stream.Read(buffer, 0, buffer.Length);
			if (bytesRead != buffer.Length)
				return false;
			// When the high byte is above 0x7F, the cast wraps the value to a negative short, so
			// 0xFF 0xFF gives -1.
			value = (short)((buffer[1] << 8) + buffer[0]);
			return true;
		}

		/// <summary>
		/// Stores the low byte first, which matches ReadInt16.
		/// </summary>
		internal static bool WriteInt16(System.IO.Stream stream, short value)
		{
			byte[] buffer = new byte[2];
			buffer[1] = (byte)(value >> 8);
			buffer[0] = (byte)(value);
			stream.Write(buffer, 0, buffer.Length);
			return true;
		}

		internal static bool ReadInt32(System.IO.Stream stream, ref int value)
		{
			byte[] buffer = new byte[4];
			int bytesRead = stream.Read(buffer, 0, buffer.Length);
			if (bytesRead != buffer.Length)
				return false;
			// When the high byte is above 0x7F, the shift reaches the sign bit and the result is a
			// negative int, the same value the matching write started from.
			value = (buffer[3] << 24) + (buffer[2] << 16) + (buffer[1] << 8) + buffer[0];
			return true;
		}

		internal static bool WriteInt32(System.IO.Stream stream, int value)
		{
			byte[] buffer = new byte[4];
			buffer[3] = (byte)(value >> 24);
			buffer[2] = (byte)(value >> 16);
			buffer[1] = (byte)(value >> 8);
			buffer[0] = (byte)(value);
			stream.Write(buffer, 0, buffer.Length);
			return true;
		}

		internal static bool ReadBool16(System.IO.Stream stream, ref bool value)
		{
			byte[] buffer = new byte[2];
			int bytesRead = stream.Read(buffer, 0, buffer.Length);
			if (bytesRead != buffer.Length)
				return false;
			// Any nonzero byte reads as true, which covers the 0xFF 0xFF pair that WriteBool16
			// produces.
			value = (buffer[0] != 0 || buffer[1] != 0);
			return true;
		}

		internal static bool WriteBool16(System.IO.Stream stream, bool value)
		{
			byte[] buffer = new byte[2];
			buffer[1] = (byte)(value ? 255 : 0);
			buffer[0] = (byte)(value ? 255 : 0);
			stream.Write(buffer, 0, buffer.Length);
			return true;
		}

		internal static bool ReadBool32(System.IO.Stream stream, ref bool value)
		{
			byte[] buffer = new byte[4];
			int bytesRead = stream.Read(buffer, 0, buffer.Length);
			if (bytesRead != buffer.Length)
				return false;
			value = (buffer[0] != 0 || buffer[1] != 0 || buffer[2] != 0 || buffer[3] != 0);
			return true;
		}

		/// <summary>
		/// Stores true as 1 in the low byte, unlike WriteBool16, which fills both bytes with 255.
		/// ReadBool32 accepts any nonzero byte.
		/// </summary>
		internal static bool WriteBool32(System.IO.Stream stream, bool value)
		{
			byte[] buffer = new byte[4];
			buffer[3] = 0;
			buffer[2] = 0;
			buffer[1] = 0;
			buffer[0] = (byte)(value ? 1 : 0);
			stream.Write(buffer, 0, buffer.Length);
			return true;
		}

		/// <summary>
		/// The format is a 32-bit byte count, then its bitwise complement as a check, then that
		/// many bytes ending in a zero. A count of 6 must be followed by -7, and a mismatch returns
		/// false. A count of 0 yields null.
		/// </summary>
		internal static bool ReadString(System.IO.Stream stream, ref string value)
		{
			int length = 0;
			bool ok = ReadInt32(stream, ref length);
			if (!ok)
				return false;
			int check = 0;
			ok = ReadInt32(stream, ref check);
			if (!ok)
				return false;
			if (length != ~check)
				return false;
			if (length == 0)
				value = null;
			else
			{
				// A negative count that passes the complement check makes this checked cast throw
				// OverflowException instead of returning false.
				byte[] data = new byte[checked((uint)length)];
				int bytesRead = stream.Read(data, 0, length);
				if (bytesRead != length)
					return false;
				// Drops the terminator that WriteString appends. A stored empty string has a count
				// of 1 and decodes to "" here, which keeps it distinct from null.
				if (data[length - 1] == 0)
					length--;
				// Uses Encoding.Default, so the bytes depend on the platform's default encoding,
				// and the writer and reader must share it.
				value = System.Text.Encoding.Default.GetString(data, 0, length);
			}
			return true;
		}

		internal static bool WriteString(System.IO.Stream stream, string value)
		{
			int length = 0;
			if (value != null)
				length = System.Text.Encoding.Default.GetByteCount(value) + 1;
			bool ok = WriteInt32(stream, length);
			if (!ok)
				return false;
			int check = ~length;
			ok = WriteInt32(stream, check);
			if (!ok)
				return false;
			if (length != 0)
			{
				byte[] data = new byte[checked((uint)length)];
				System.Text.Encoding.Default.GetBytes(value, 0, value.Length, data, 0);
				data[length - 1] = 0;
				stream.Write(data, 0, length);
			}
			return true;
		}

		/// <summary>
		/// Opens HKEY_LOCAL_MACHINE at keyPath plus a major.minor subkey, so major 1 and minor 2
		/// give "\1.2", and requires three string values there. The output arguments are set only
		/// when all three values are strings. A missing value, a wrong type or an exception returns
		/// false, and the key is closed on every path.
		/// </summary>
		internal static bool ReadRegistryLicense(string keyPath, ushort major, ushort minor, ref string userName, ref string companyName, ref string accessKey)
		{
			Microsoft.Win32.RegistryKey key = null;
			try
			{
				// A pointer size of 8 bytes means a 64-bit process, so the path is rewritten into
				// the Wow6432Node branch.
				if (IntPtr.Size == 8)
					keyPath = keyPath.Replace("Software\\Norsarex", "Software\\Wow6432Node\\Norsarex");
				string version = major.ToString() + "." + minor.ToString();
				key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath + "\\" + version);
				if ((key == null)) return false;
				string valueName = Unshift("VtfsObnf");
				object userValue = key.GetValue(valueName);
				if (!(userValue is string)) { key.Close(); return false; }
				valueName = Unshift("DpnqbozObnf");
				object companyValue = key.GetValue(valueName);
				if (!(companyValue is string)) { key.Close(); return false; }
				valueName = Unshift("BddfttLfz");
				object keyValue = key.GetValue(valueName);
				if (!(keyValue is string)) { key.Close(); return false; }
				userName = userValue.ToString();
				companyName = companyValue.ToString();
				accessKey = keyValue.ToString();
			}
			catch { if ((key != null)) { key.Close(); } return false; }
			if ((key != null)) { key.Close(); }
			return true;
		}

		/// <summary>
		/// A license passes when the callback's hash of user and company, formatted as a decimal
		/// string, equals the access key. The registry values are checked first; if they fail,
		/// licenseText, when it is a string, is parsed as user:company:key.
		/// </summary>
		internal static bool IsLicensed(string keyPath, ushort major, ushort minor, object licenseText, LicenseHashCallback computeKey)
		{
			if (keyPath == null || computeKey == null)
				return false;
			// While LicenseEnabled is zero, this returns false before any lookup.
			if (LicenseEnabled == 0)
				return false;
			string userName = "";
			string companyName = "";
			string accessKey = "";
			bool ok = ReadRegistryLicense(keyPath, major, minor, ref userName, ref companyName, ref accessKey);
			if (ok)
			{
				uint expected = 0;
				ok = computeKey(userName, companyName, ref expected);
				if (ok && accessKey == expected.ToString())
					return true;
			}
			if (licenseText is string)
			{
				string remaining = licenseText.ToString();
				// Splits only at the first two colons, so a key that contains colons stays whole;
				// "a:b:123" gives user a, company b and key 123.
				int separator = remaining.IndexOf(':');
				if (separator == -1)
					return false;
				userName = remaining.Substring(0, separator);
				remaining = remaining.Substring(separator + 1);
				separator = remaining.IndexOf(':');
				if (separator == -1)
					return false;
				companyName = remaining.Substring(0, separator);
				remaining = remaining.Substring(separator + 1);
				accessKey = remaining;
				uint expected = 0;
				ok = computeKey(userName, companyName, ref expected);
				if (ok && accessKey == expected.ToString())
					return true;
			}
			return false;
		}
/// <summary>
/// IsLicensed checks this value, and while it is zero no license is accepted.
/// </summary>
internal static readonly ushort LicenseEnabled = 0;
	}
}
