/*
 * Holds the description of a text font and converts it to and from a fixed binary record on a
 * stream. Load reads, in order, a leading byte, the 16-bit charset, a style-flags byte, a 16-bit
 * weight, the size scaled by 10000, and a length-prefixed name of 1 to 31 bytes. Save writes the
 * same fields in the same order, using the little-endian helpers in Common. The public setters
 * throw on out-of-range values.
 */
using System;

namespace Norsarex.NewsWire
{
	public class Font
	{
		private string name;
		private float size;
		private bool bold;
		private bool italic;
		private bool underline;
		private bool strikethrough;
		private System.Int16 charset;

		internal bool Load(System.IO.Stream stream)
		{
			// 31 bytes is enough for the longest allowed name, which is later read into this same
			// buffer.
			byte[] buffer = new byte[1 + 30];
			// This first byte is read but not interpreted; Save writes 1 here.
			int bytesRead = stream.Read(buffer, 0, 1);
			if (bytesRead != 1)
				return false;
			// Load assigns fields as it goes, so a failed load can leave the font partly changed.
			bool ok = Common.ReadInt16(stream, ref charset);
			if (!ok)
				return false;
			bytesRead = stream.Read(buffer, 0, 1);
			if (bytesRead != 1)
				return false;
			// Bit 1 of the flags is ignored; bits 2, 4 and 8 mark italic, underline and
			// strikethrough.
			italic = ((buffer[0] & 2) != 0);
			underline = ((buffer[0] & 4) != 0);
			strikethrough = ((buffer[0] & 8) != 0);
			short weight = 0;
			ok = Common.ReadInt16(stream, ref weight);
			if (!ok)
				return false;
			// The weight is reduced to a flag: above 550 counts as bold, so Save's 700 reads back
			// as bold and 400 does not.
			bold = (weight > 550);
			int scaledSize = 0;
			ok = Common.ReadInt32(stream, ref scaledSize);
			if (!ok)
				return false;
			// The size is stored as a fixed-point integer, so 82500 becomes 8.25.
			size = (float)scaledSize / (float)10000;
			bytesRead = stream.Read(buffer, 0, 1);
			if (bytesRead != 1)
				return false;
			int length = buffer[0];
			// A name length of 0 or above 31 fails the load.
			if (length < 1 || length > 31)
				return false;
			bytesRead = stream.Read(buffer, 0, length);
			if (bytesRead != length)
				return false;
			name = System.Text.Encoding.Default.GetString(buffer, 0, length);
			return true;
		}

		internal bool Save(System.IO.Stream stream)
		{
			byte[] buffer = new byte[1 + 30];
			buffer[0] = 1;
			stream.Write(buffer, 0, 1);
			bool ok = Common.WriteInt16(stream, charset);
			if (!ok)
				return false;
			buffer[0] = 0;
			if (italic)
				buffer[0] += 2;
			if (underline)
				buffer[0] += 4;
			if (strikethrough)
				buffer[0] += 8;
			stream.Write(buffer, 0, 1);
			short weight = 400;
			if (bold)
				weight += 300;
			ok = Common.WriteInt16(stream, weight);
			if (!ok)
				return false;
			// 8.25 becomes 82500, and the setter's maximum of 2000 gives 20,000,000, which is
			// within int range.
			int scaledSize = (int)((float)10000 * size);
			ok = Common.WriteInt32(stream, scaledSize);
			if (!ok)
				return false;
			int length = System.Text.Encoding.Default.GetByteCount(name);
			// The byte count under Encoding.Default must be 1 to 31, matching what Load accepts.
			// Otherwise Save returns false after the earlier fields have already been written.
			if (length < 1 || length > 31)
				return false;
			buffer[0] = (byte)length;
			stream.Write(buffer, 0, 1);
			System.Text.Encoding.Default.GetBytes(name, 0, name.Length, buffer, 0);
			stream.Write(buffer, 0, length);
			return true;
		}

		internal Font()
		{
			name = "MS Sans Serif";
			size = 8.25f;
			bold = false;
			italic = false;
			underline = false;
			strikethrough = false;
			charset = 0;
		}

		public virtual System.String Name
		{
			get { return name; }
			set
			{
				// Limits the name to 31 characters, in line with the 31-byte limit that Load and
				// Save enforce.
				if (Common.IsNullOrEmpty(value) || value.Length > 31)
					throw new Exception("Invalid property value");
				name = value;
			}
		}

		public virtual float Size
		{
			get { return size; }
			set
			{
				// Accepts sizes from 1 to 2000 inclusive.
				if (value < 1f || value > 2000f)
					throw new Exception("Invalid property value");
				size = value;
			}
		}

		public virtual bool Bold
		{
			get { return bold; }
			set { bold = value; }
		}

		public virtual bool Italic
		{
			get { return italic; }
			set { italic = value; }
		}

		public virtual bool Underline
		{
			get { return underline; }
			set { underline = value; }
		}

		public virtual bool Strikethrough
		{
			get { return strikethrough; }
			set { strikethrough = value; }
		}

		public virtual System.Int16 Charset
		{
			get { return charset; }
			set
			{
				// The range 0 to 255 keeps the charset within a single byte's values.
				if (value < 0 || value > 255)
					throw new Exception("Invalid property value");
				charset = value;
			}
		}
	}
}
