/*
 * Sends text either straight to an HtmlTextWriter or, when none was given, into an internal
 * StringBuilder that GetOutput returns. SetEscaping switches the string overload into a mode that
 * rewrites newline, carriage return, tab, both quote marks and backslash as backslash sequences,
 * so the text can sit inside a quoted string literal. The flag stays set until changed, so callers
 * turn it on around the part to escape and off afterwards.
 */
using System;
using System.Text;
using System.Web.UI;

namespace Norsarex.WebMenu
{
    // This class allows the "write" function to write to either the HTMLTextWriter 
    // or a StringBuilder.
    internal class EscapingTextWriter
    {
        // Whether or not to "quote" the outgoing script
       bool escaping; 

        // Where chars are sent
        HtmlTextWriter targetWriter;

        // Where the chars get sent if the target writer is null
        StringBuilder buffer;

        /// <summary>
        /// Passing null as the writer selects buffering mode; escaping starts off, so text passes
        /// through unchanged until SetEscaping(true) is called.
        /// </summary>
        internal EscapingTextWriter(HtmlTextWriter writer)
        {
            escaping = false;
            targetWriter = writer;
            buffer = new StringBuilder("");
        }

        internal void Write(string text) // overload A
        {
            if (text == null)
            {
                // The write function in HtmlTextWriter no-op's on null string
                return;
            }

            if (escaping)
            {
                StringBuilder escaped = new StringBuilder("");

                for (int length = text.Length, index = 0; index < length; index++)
                {
                    Char c = text[index];

                    // Each special character becomes a backslash plus a letter or itself; for
                    // example a"b followed by a newline (four characters) comes out as a\"b\n (six
                    // characters). Backslash is escaped too, so backslashes already in the text
                    // are not read as the start of an escape.
                    switch (c)
                    {
                        case '\n' :
                            {
                                escaped.Append('\\');
                                escaped.Append('n');
                                break;
                            }
                        case '\r' :
                            {
                                escaped.Append('\\');
                                escaped.Append('r');
                                break;
                            }
                        case '\t' :
                            {
                                escaped.Append('\\');
                                escaped.Append('t');
                                break;
                            }
                        case '"' :
                            {
                                escaped.Append('\\');
                                escaped.Append('\"');
                                break;
                            }
                        case '\'' :
                            {
                                escaped.Append('\\');
                                escaped.Append('\'');
                                break;
                            }
                        case '\\' :
                            {
                                escaped.Append('\\');
                                escaped.Append('\\');
                                break;
                            }
                        default:
                            {
                                escaped.Append(c);
                                break;
                            }
                    }
                }

                // The escaped result is built in full first, then sent in one call to the same
                // destination the unescaped branch would use.
                if (targetWriter != null)
                {
                    targetWriter.Write(escaped.ToString());
                }
                else
                {
                    buffer.Append(escaped.ToString());
                }
            }
            else
            {
                if (targetWriter != null)
                {
                    targetWriter.Write(text);
                }
                else
                {
                    buffer.Append(text);
                }
            }
        }

        /// <summary>
        /// Integers ignore the escaping flag, since digits and a minus sign are none of the escaped
        /// characters.
        /// </summary>
        internal void Write(int value) // overload B
        {
            if (targetWriter != null)
            {
                targetWriter.Write(value );
            }
            else
            {
                buffer.Append(value);
            }
        }

        internal void SetEscaping(bool escape)
        {
            escaping = escape;
        }

        /// <summary>
        /// The buffer only receives text when the writer was null; with a real writer all output
        /// went there and the buffer stays empty.
        /// </summary>
        internal string GetOutput()
        {
            return buffer.ToString();
        }
    }
}
