/*
 * Builds client-side script text for a panel bar and routes two designer window messages.
 * PanelBarScripts forms call strings from the bar's generated prefix and its expand state.
 * ScriptWriter sends text to an HtmlTextWriter, or into a buffer read back with GetText when none
 * is given, and can escape characters for script string literals. PanelBarMessageForm hands two
 * custom messages to its Designer and returns its answer.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Norsarex.PanelBar {
	internal class PanelBarScripts {

		/// <summary>
		/// Single-group modes pass the one index from Ox9D354F80. MultiGroupContentHeight passes
		/// every expanded group index, comma separated, so groups 0 and 2 expanded with prefix P
		/// give "PShowSection(0,2)". Any other mode, or no expanded group, leaves the parentheses
		/// empty.
		/// </summary>
		internal static string BuildShowSectionScript( PanelBar panelBar ) {
			string script="";
			string prefix=panelBar.GeneratedPrefix;

			int selectedIndex=0;
			ExpandModeConstants mode=ExpandModeConstants.SingleGroupCalculatedHeight;
			selectedIndex=panelBar.Ox9D354F80();
			mode=panelBar.ExpandMode;

			script+=prefix;
			script+="ShowSection(";
			if (mode==ExpandModeConstants.SingleGroupCalculatedHeight || mode==ExpandModeConstants.SingleGroupContentHeight) {
				script+=selectedIndex.ToString();
			}
			else {
				if (mode==ExpandModeConstants.MultiGroupContentHeight) {
					bool first=true;
					Groups groups=panelBar.Groups;
					int count=groups.Count;
					for (int index=0; index<count;index++) {
						Group group=groups[index];
						bool expanded=group.Expanded;
						if (expanded) {
							if (!first) {
								script+=",";
							}
							script+=index.ToString();
							first=false;
						}
					}
				}
			}
			script+=")";
			return script;
		}

		internal static string BuildRefreshScript(PanelBar panelBar) {
			string script="";
			string prefix=panelBar.GeneratedPrefix;
			script+=prefix;
			script+="Refresh()";
			return script;
		}


	}

	internal sealed class PanelBarMessageForm : Form {
		private const int FirstDesignerMessage=1525;
		private const int SecondDesignerMessage=1526;

		private Designer designer;

		internal PanelBarMessageForm(Designer owner):base(){
			designer=owner;
		}
		/// <summary>
		/// The base handler runs first so other messages behave normally. For the two custom ids,
		/// its result is then replaced by the designer's return value, with WParam and LParam
		/// passed as ints.
		/// </summary>
		protected override void WndProc(ref Message m) {
			base.WndProc(ref m); 
			switch (m.Msg) {
				case FirstDesignerMessage:
					m.Result=(IntPtr)designer.OnStudioOpened((int) m.WParam, (int) m.LParam);
					break;
				case SecondDesignerMessage:
					m.Result=(IntPtr)designer.OnStudioSaved((int) m.WParam, (int) m.LParam);
					break;
			}
		}
	}

	internal sealed class ScriptWriter{
		/// <summary>
		/// Starts off and changes only through SetEscaping. It affects string writes but not
		/// integer writes.
		/// </summary>
		private bool escape;
		private HtmlTextWriter writer;
		/// <summary>
		/// Filled only when no writer was given. Otherwise GetText returns an empty string.
		/// </summary>
		private System.Text.StringBuilder buffer;
		internal ScriptWriter(HtmlTextWriter output){
			escape=false;
			writer=output;
			buffer=new System.Text.StringBuilder("");
		}
		internal void Write(string text){
			if (text==null){
				return;
			}
			// Newline, carriage return, tab, both quote kinds and backslash become backslash
			// pairs, so a tab is written as backslash-t.
			if (escape==true){
				System.Text.StringBuilder escaped=new System.Text.StringBuilder("");
				int length=text.Length;

				for (int index=0; index<length;index++){
					char ch=text[index];

					char current=ch;
					switch (current){
						case '\n':
							escaped.Append('\\');
							escaped.Append('n');
							break;
						case '\r':
							escaped.Append('\\');
							escaped.Append('r');
							break;
						case '\t':
							escaped.Append('\\');
							escaped.Append('t');
							break;
						case '"':
							escaped.Append('\\');
							escaped.Append('"');
							break;
						case '\'':
							escaped.Append('\\');
							escaped.Append('\'');
							break;
						case '\\':
							escaped.Append('\\');
							escaped.Append('\\');
							break;
						default:
							escaped.Append(ch);
							break;
					}
			
				}
				if (writer != null){
					writer.Write(escaped.ToString());
				}
				else{
					buffer.Append(escaped.ToString());
				}
			}
			else{
				if (writer != null){
					writer.Write(text);
				}
				else{
					buffer.Append(text);
				}
			}
		}

		internal void Write(int value)
		{
			if (writer != null)
			{
				writer.Write(value);
			}
			else
			{
				buffer.Append(value);
			}
		}

		/// <summary>
		/// 123 writes "1.23" and 105 writes "1.05". Values of 1000 or more put every leading digit
		/// before the dot, so 1234 writes "12.34".
		/// </summary>
		internal void WriteVersion(int version)
		{
			int hundreds = version / 100;
			int tens = version / 10 % 10;
			int ones = version % 10;

			Write(hundreds);
			Write(".");
			Write(tens);
			Write(ones);
		}

		internal void SetEscaping(bool enabled){
			escape=enabled;
		}
		internal string GetText(){
 			return buffer.ToString();
		}
	}

	internal delegate bool ValueMatcher(string name, string value, ref uint result);

}
