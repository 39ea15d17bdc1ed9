/*
 * Design-time support for the PanelBar that lets an external studio program edit the control and
 * then takes its changes back. The verb handler saves the control's state to a file named after a
 * message window's handle, then starts the program found in the registry with that file's path.
 * The studio answers through that window. On open, it supplies its window handle, which the verb
 * later uses to bring the window forward and Dispose uses to close it. On save, the designer
 * snapshots property values, reloads the file and raises change events for what differs. Inner
 * HTML is persisted as XML group markup that uses the control's tag prefix.
 */
namespace Norsarex.PanelBar
{

using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Xml;
using Microsoft.Win32;


public
class Designer : ControlDesigner
 {
/// <summary>
/// Created on the first use of the studio verb; its handle is part of the source file name, so it
/// must exist before GetSourceFilePath runs.
/// </summary>
private DesignerMessageWindow messageWindow;

/// <summary>
/// Studio window handle reported through OnStudioOpened; zero means no studio window is known.
/// </summary>
private int studioWindow;

/// <summary>
/// The ShowWindow command that restores a minimized or maximized window.
/// </summary>
private const int SwRestore = 9;


/// <summary>
/// Reads the studio program path from a machine-wide registry value and returns null if the key is
/// missing, the value is not a string, or any exception occurs; the key is closed on every path.
/// </summary>
private string
GetStudioProgram()
{
   RegistryKey key = null;
   object program;

   try
    {
      string keyPath = "Software\\Norsarex\\" +
                     "CSPanelBar" + ".NE" + "T" + "\\" + Ox2C5.MajorVersion + ".0";

      key = Registry.LocalMachine.OpenSubKey (keyPath);
      if (key == null)
         return null;

      program = key.GetValue ("S" + "tu" + "dio" + "Prog" + "ram");
      if (program is string == false)
       {
         key.Close();
         return null;
       }
    }

   catch
    {
      if (key != null)
         key.Close();
      return null;
    }

   if (key != null)
      key.Close();

   return program.ToString();
}

/// <summary>
/// Builds the exchange file path as the all-users profile folder, or the studio program's folder
/// when that variable is empty, plus a name from the message window handle; for example, handle
/// 0x1A2B gives "Source_00001a2b.pbs".
/// </summary>
private string
GetSourceFilePath()
{
   string folder = System.Environment.GetEnvironmentVariable ("all" + "user" + "spro" + "file");
   if (Ox2C5.IsNullOrEmpty (folder))
    {
      string program = GetStudioProgram ();
      if (Ox2C5.IsNullOrEmpty (program))
         return null;
      // A program path with no backslash has no folder part, so no file path can be built.
      int separator = program.LastIndexOf ('\\');
      if (separator == -1)
         return null;
      folder = program.Substring (0, separator);
    }

   int handle = messageWindow.Handle.ToInt32();
   return folder + "\\" + "Source_" + handle.ToString ("x8") + ".pbs";
}

/// <summary>
/// Records one value per property in TypeDescriptor order, storing null for read-only properties,
/// so NotifyPropertyChanges can compare values by index.
/// </summary>
private ArrayList
CaptureProperties()
{
   PanelBar panelBar = base.Component as PanelBar;
   if (panelBar == null)
      return null;

   ArrayList values = new ArrayList();
   PropertyDescriptorCollection properties = TypeDescriptor.GetProperties (panelBar);
   int index;
   int count = properties.Count;

   for (index = 0; index < count; index++)
    {
      object value = null;
      PropertyDescriptor property = properties[index];
      if (property.IsReadOnly == false)
         value = property.GetValue (panelBar);
      values.Add (value);
    }

   return values;
}

/// <summary>
/// Compares each property's current text with the snapshot at the same index and raises changing
/// and changed events only where the text differs. This assumes the property collection keeps the
/// order it had when CaptureProperties ran.
/// </summary>
private void
NotifyPropertyChanges
 (
    ArrayList oldValues
 )
{
   PanelBar panelBar = base.Component as PanelBar;
   if (panelBar == null)
      return;

   PropertyDescriptorCollection properties = TypeDescriptor.GetProperties (panelBar);

   int index;
   for (index = 0; index < properties.Count; index++)
    {
      object value = null;
      PropertyDescriptor property = properties[index];
      if (property.IsReadOnly == false)
         value = property.GetValue (panelBar);

      string oldText = null;
      if (oldValues[index] != null)
         oldText = oldValues[index].ToString();
      string newText = null;
      if (value != null)
         newText = value.ToString();

      // Comparison uses ToString text, so two distinct objects that print the same text count as
      // unchanged; read-only properties are null on both sides and never raise events.
      if (oldText != newText)
       {
         RaiseComponentChanging (property);
         RaiseComponentChanged (property, oldValues[index], value);
       }
    }


   // The four font properties are announced as changed with null old and new values whatever the
   // comparison above found.
   PropertyDescriptor buttonFont = properties["Butt" + "on" + "Fo" + "nt"];
   if (buttonFont != null)
    {
      RaiseComponentChanging (buttonFont);
      RaiseComponentChanged (buttonFont, null, null);
    }


   PropertyDescriptor buttonHoverFont = properties["Butto" + "n" + "Hover" + "Fon" + "t"];
   if (buttonHoverFont != null)
    {
      RaiseComponentChanging (buttonHoverFont);
      RaiseComponentChanged (buttonHoverFont, null, null);
    }


   PropertyDescriptor itemFont = properties["Ite" + "mF" + "ont"];
   if (itemFont != null)
    {
      RaiseComponentChanging (itemFont);
      RaiseComponentChanged (itemFont, null, null);
    }


   PropertyDescriptor itemHoverFont = properties["Item" + "Ho" + "verF" + "ont"];
   if (itemHoverFont != null)
    {
      RaiseComponentChanging (itemHoverFont);
      RaiseComponentChanged (itemHoverFont, null, null);
    }
}

/// <summary>
/// Redraws the design surface only when the control goes from unlicensed to licensed through
/// ValidateLicense; if it was already licensed or still is not, nothing is updated.
/// </summary>
private void
RefreshDesignTimeHtml ()
{
   PanelBar panelBar = base.Component as PanelBar;
   if (panelBar == null)
      return;

   bool result = panelBar.IsLicensed ();
   if (result == true)
      return;

   panelBar.ValidateLicense ();

   result = panelBar.IsLicensed ();
   if (result == false)
      return;

   UpdateDesignTimeHtml();
}

/// <summary>
/// Takes the tag prefix from the control's persisted markup, keeping the colon. For example,
/// "&lt;cc1:PanelBar ..." has '&lt;' at 0 and ':' at 4, so Substring(1, 4) yields "cc1:".
/// </summary>
private string
GetTagPrefix()
{
   PanelBar panelBar = base.Component as PanelBar;
   if (panelBar == null)
      return null;

   string markup = ControlPersister.PersistControl (panelBar);
   if (markup == null)
      return null;


   int tagStart = markup.IndexOf ('<');
   if (tagStart == -1)
      return null;

   int colon = markup.IndexOf (':', tagStart);
   if (colon == -1)
      return null;

   return markup.Substring (tagStart + 1, colon - tagStart);
}

/// <summary>
/// Handles the studio verb. If a studio window is known, it is restored and brought forward;
/// otherwise the control's state is saved to the exchange file and the studio is started with the
/// quoted path as its argument.
/// </summary>
private void
OnStudioVerb
 (
    object sender,
    EventArgs e
 )
{
   PanelBar panelBar = base.Component as PanelBar;
   if (panelBar == null)
      return;

   bool result = panelBar.IsDesignMode ();
   if (result == false)
      return;

   if (studioWindow != 0)
    {
      ShowWindow (studioWindow, SwRestore);
      int activated = SetForegroundWindow(studioWindow);
      // A zero result is taken to mean the stored handle no longer works, so it is cleared and a
      // new studio is launched below.
      if (activated != 0)
         return;

      studioWindow = 0;
    }

   if (messageWindow == null)
    {
      messageWindow = new DesignerMessageWindow (this);
      if (messageWindow == null)
         return;
    }

   string program = GetStudioProgram ();
   if (Ox2C5.IsNullOrEmpty (program))
      return;

   string sourceFile = GetSourceFilePath ();
   if (Ox2C5.IsNullOrEmpty (sourceFile))
      return;

   try
    {
      panelBar.SaveState (sourceFile);
      System.Diagnostics.Process.Start (program, "\"" + sourceFile + "\"");
    }

   catch
    {
      // If saving or starting the studio throws, the partly written exchange file is removed.
      File.Delete (sourceFile);
    }
}

/// <summary>
/// Called with the studio's window handle in wParam; keeping it lets the verb reactivate that
/// window and lets Dispose send it the close message.
/// </summary>
internal
int
OnStudioOpened
 (
    int wParam,
    int lParam
 )
{

   studioWindow = wParam;


   RefreshDesignTimeHtml ();

   return Ox2C5.MessageHandled;
}

/// <summary>
/// Reloads the control from the exchange file after the studio saves. It returns MessageHandled on
/// success and 0 on any early exit or load failure.
/// </summary>
internal
int
OnStudioSaved
 (
    int wParam,
    int lParam
 )
{
   PanelBar panelBar = base.Component as PanelBar;
   if (panelBar == null)
      return 0;




   string sourceFile = GetSourceFilePath ();
   if (Ox2C5.IsNullOrEmpty (sourceFile))
      return 0;

   // The snapshot must be taken before LoadState; otherwise there would be no old values to
   // compare against and report.
   ArrayList oldValues = CaptureProperties ();
   if (oldValues == null)
      return 0;

   try
    {
      panelBar.LoadState (sourceFile);
    }

   catch
    {
      // Returning 0 instead of MessageHandled reports that the message was not handled.
      return 0;
    }


   NotifyPropertyChanges (oldValues);


   RefreshDesignTimeHtml ();

   return Ox2C5.MessageHandled;
}

[DllImport("user32.d" + "ll", EntryPoint = "SetForegroundWindow")]
extern static
int
SetForegroundWindow
 (
    int hWnd
 );

[DllImport("user32.d" + "ll", EntryPoint = "ShowWindow")]
extern static
int
ShowWindow
 (
    int hWnd,
    int nCmdShow
 );

[DllImport("user32.d" + "ll", EntryPoint = "SendMessageA")]
extern static
int
SendMessageA
 (
    int hWnd,
    int iMsg,
    int wParam,
    int lParam
 );

[Description("Releases the unmanaged resources used by the System.Web.UI.Design.HtmlControlDesigner" +
" and optionally releases the managed resources.")]
protected override
void
Dispose
 (
    bool disposing
 )
{
   if (disposing == true)
    {
      if (messageWindow != null)
       {
         messageWindow.Close ();
         messageWindow = null;
       }

      if (studioWindow != 0)
       {
         // Sends CloseStudioMessage to the studio before the handle is dropped.
         SendMessageA (studioWindow, Ox2C5.CloseStudioMessage, 0, 0);
         studioWindow = 0;
       }
    }

   base.Dispose (disposing);
}

public
Designer()
 : base()
{
   messageWindow = null;

   studioWindow = 0;
}

/// <summary>
/// Writes the control's groups as XML through an in-memory stream and returns the text, or null if
/// the control, the tag prefix or the group writer fails.
/// </summary>
[Description("Gets the persistable inner HTML of the control.")]
public override
string
GetPersistInnerHtml ()
{
   PanelBar panelBar = base.Component as PanelBar;
   if (panelBar == null)
      return null;

   string tagPrefix = GetTagPrefix();
   if (Ox2C5.IsNullOrEmpty (tagPrefix))
      return null;


   MemoryStream stream = new MemoryStream();
   // A null encoding makes XmlTextWriter write UTF-8, which matches the decoding below.
   XmlTextWriter writer = new XmlTextWriter (stream, null);

   bool result = panelBar.WriteGroupsXml (writer, tagPrefix);
   if (result == false)
      return null;

   writer.Flush();

   // GetBuffer returns the whole internal buffer, which can be longer than the data written, so
   // decoding is limited to stream.Length.
   byte[] buffer = stream.GetBuffer();
   if (buffer == null)
      return null;

   return Encoding.UTF8.GetString (buffer, 0, (int)stream.Length);
}


/// <summary>
/// Builds a new collection with one studio verb on each read, wired to OnStudioVerb.
/// </summary>
[Description("Gets the design-time verbs supported by the component that is associated with the designer" +
".")]
public override
System.ComponentModel.Design.DesignerVerbCollection Verbs
 {
   get
    {
      EventHandler handler = new EventHandler (OnStudioVerb);
      DesignerVerb verb =
         new DesignerVerb ("Norsarex PanelBar " + "Stu" + "dio" + "...", handler);

      DesignerVerbCollection verbs = new DesignerVerbCollection ();
      verbs.Add (verb);

      return verbs;
   }
 }

 }
}
