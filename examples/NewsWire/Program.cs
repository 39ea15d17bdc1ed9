/*
 * Builds a notice with caption, body, link, two fonts and three colours, and writes it with
 * SaveState to the file named by the first argument, or to notice.nws in the temp folder. It reads
 * that file into a fresh NewsWire with LoadState and prints each property, so the console shows
 * only what survived the file. It then calls Compile on the loaded instance; any exception is
 * caught and its message printed instead of the compile count.
 */
using System;
using System.IO;
using Norsarex.NewsWire;

namespace NewsWireExample
{
    /// <summary>
    /// Sets up a notice, saves its state to a file, loads it into a second instance, prints what
    /// came back, then asks that instance to compile the notice and prints the answer.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            NewsWire notice = new NewsWire();
            notice.Caption = "Maintenance";
            notice.Body = "The intranet is down for maintenance from 18:00 to 19:00.";
            notice.URL = "https://intranet.example/maintenance";
            notice.CaptionFont.Name = "Arial";
            notice.CaptionFont.Size = 10f;
            notice.CaptionFont.Bold = true;
            notice.Font.Name = "Tahoma";
            notice.Font.Italic = true;
            notice.BackColor = 0xE1FFFF;
            notice.ForeColor = 0x000000;
            notice.FrameColor = 0x808080;

            string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "notice.nws");
            notice.SaveState(file);

            NewsWire loaded = new NewsWire();
            loaded.LoadState(file);
            Console.WriteLine("Caption:      " + loaded.Caption);
            Console.WriteLine("Body:         " + loaded.Body);
            Console.WriteLine("URL:          " + loaded.URL);
            Console.WriteLine("Caption font: {0} {1} bold={2}", loaded.CaptionFont.Name, loaded.CaptionFont.Size, loaded.CaptionFont.Bold);
            // Font.Size is never set above, so this prints whatever size the loaded body font
            // reports.
            Console.WriteLine("Font:         {0} {1} italic={2}", loaded.Font.Name, loaded.Font.Size, loaded.Font.Italic);
            Console.WriteLine("Colours:      back {0:X6}, fore {1:X6}, frame {2:X6}", loaded.BackColor, loaded.ForeColor, loaded.FrameColor);

            try
            {
                loaded.Compile();
                Console.WriteLine("Compiled message " + loaded.CompileCount);
            }
            catch (Exception e)
            {
                Console.WriteLine("Compile refused:" + e.Message);
            }
        }
    }
}
