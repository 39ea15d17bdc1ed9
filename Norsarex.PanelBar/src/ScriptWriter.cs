/*
 * Emits text either straight to an HtmlTextWriter or, when constructed with a null writer, into an
 * internal StringBuilder that GetText returns. Most helpers go through Write, which turns quotes,
 * backslashes, newlines, carriage returns and tabs into backslash escapes whenever the escaping
 * flag is on. Callers switch that flag with SetEscaping around values meant to sit inside script
 * string literals. The helpers add fallbacks such as "transparent", "none" and a trailing
 * semicolon.
 */
using System.Web.UI;
using System.Text;

namespace Norsarex.PanelBar
{
    internal class ScriptWriter
    {
        /// <summary>
        /// Starts false. While true, every Write call escapes its text, including text passed in by
        /// the other helpers.
        /// </summary>
        private bool escapeScript;
        private string prefix;
        private HtmlTextWriter writer;
        /// <summary>
        /// Collects output only while writer is null. GetText reads it back.
        /// </summary>
        private StringBuilder buffer;
        internal ScriptWriter(HtmlTextWriter writer, string prefix)
        {
            this.escapeScript = false;
            this.prefix = prefix;
            this.writer = writer;
            this.buffer = new StringBuilder("");
        }
        internal void Write(string value)
        {
            if (value == null)
            {
                return;
            }
            // Example: He said "hi" is written as He said \"hi\".
            if (this.escapeScript)
            {
                StringBuilder escaped = new StringBuilder("");
                int length = value.Length;
                for (int index = 0; index < length; index++)
                {
                    char character = value[index];
                    switch (character)
                    {
                        case '\n':
                            escaped.Append("\\n");
                            break;
                        case '\r':
                            escaped.Append("\\r");
                            break;
                        case '\t':
                            escaped.Append("\\t");
                            break;
                        case '"':
                            escaped.Append("\\\"");
                            break;
                        case '\'':
                            escaped.Append("\\'");
                            break;
                        case '\\':
                            escaped.Append("\\\\");
                            break;
                        default:
                            escaped.Append(character);
                            break;
                    }
                }
                // With a null writer, the escaped text goes to the buffer instead of a page.
                if (this.writer != null)
                {
                    this.writer.Write(escaped.ToString());
                }
                else
                {
                    this.buffer.Append(escaped.ToString());
                }
            }
            else
            {
                if (this.writer != null)
                {
                    this.writer.Write(value);
                }
                else
                {
                    this.buffer.Append(value);
                }
            }
        }
        internal void WritePrefixed(string value)
        {
            if (value == null)
            {
                return;
            }
            // A null prefix writes nothing here, because Write ignores null, so only the value
            // appears.
            this.Write(this.prefix);
            this.Write(value);
        }
        internal void WriteStatement(string value)
        {
            if (value == null)
            {
                return;
            }
            this.Write(value);
            // "x=1" becomes "x=1;" and "x=1;" stays as it is. An empty string still gets a lone
            // ";".
            if (!value.EndsWith(";"))
            {
                this.Write(";");
            }
        }
        internal void WriteColor(string value)
        {
            // Null and empty values both fall back to the CSS keyword transparent.
            if (value != null && value.Length != 0)
            {
                this.Write(value);
                return;
            }
            this.Write("transparent");
        }
        internal void WriteUrl(string basePath, string value)
        {
            // Example: basePath "img/" and value "a.png" give url('img/a.png'). A null basePath is
            // skipped by Write.
            if (value != null && value.Length != 0)
            {
                this.Write("url('");
                this.Write(basePath);
                this.Write(value);
                this.Write("')");
                return;
            }
            this.Write("none");
        }
        internal void WriteEscaped(string value)
        {
            // When escaping is already on, the inner buffered writer escapes the value once and
            // this.Write escapes it again. A double quote then comes out as \\\". Otherwise
            // escaping is enabled for this one value and then switched off.
            if (this.escapeScript)
            {
                ScriptWriter inner = new ScriptWriter(null, this.prefix);
                inner.SetEscaping(true);
                inner.Write(value);
                string text = inner.GetText();
                this.Write(text);
                return;
            }
            this.SetEscaping(true);
            this.Write(value);
            this.SetEscaping(false);
        }
        internal void WriteEncoded(string value)
        {
            if (value == null)
            {
                return;
            }
            // Turns <, > and & into HTML entities and a double quote into \&quot;. Control
            // characters, / and \ become backslash sequences, while a single quote is left as it
            // is. The result still goes through Write, so it is escaped a second time while
            // escaping is on.
            StringBuilder encoded = new StringBuilder("");
            int length = value.Length;
            for (int index = 0; index < length; index++)
            {
                char character = value[index];
                switch (character)
                {
                    case '<':
                        encoded.Append("&lt;");
                        continue;
                    case '>':
                        encoded.Append("&gt;");
                        continue;
                    case '&':
                        encoded.Append("&amp;");
                        continue;
                    case '"':
                        encoded.Append("\\&quot;");
                        continue;
                    case '\b':
                        encoded.Append("\\b");
                        continue;
                    case '\t':
                        encoded.Append("\\t");
                        continue;
                    case '\n':
                        encoded.Append("\\n");
                        continue;
                    case '\f':
                        encoded.Append("\\f");
                        continue;
                    case '\r':
                        encoded.Append("\\r");
                        continue;
                    case '/':
                        encoded.Append("\\/");
                        continue;
                    case '\\':
                        encoded.Append("\\\\");
                        continue;
                }
                encoded.Append(character);
            }
            this.Write(encoded.ToString());
        }
        internal void WriteBool(bool value)
        {
            if (value)
            {
                this.Write("true");
                return;
            }
            this.Write("false");
        }
        internal void WriteInt(int value)
        {
            // Skips Write and escaping entirely. The number is formatted by the writer or the
            // buffer's integer overloads.
            if (this.writer != null)
            {
                this.writer.Write(value);
                return;
            }
            this.buffer.Append(value);
        }
        internal void WriteHundredths(int value)
        {
            // Prints the value as hundredths. For example, 1234 gives 12, 3 and 4, so "12.34", and
            // 5 gives "0.05".
            int units = value / 100;
            int tenths = value / 10 % 10;
            int hundredths = value % 10;
            this.WriteInt(units);
            this.Write(".");
            this.WriteInt(tenths);
            this.WriteInt(hundredths);
        }
        internal void SetEscaping(bool enabled)
        {
            this.escapeScript = enabled;
        }
        internal string GetText()
        {
            // Returns only the buffered text, so it is empty for a writer built with a non-null
            // HtmlTextWriter.
            return this.buffer.ToString();
        }
    }
}
