/*
 * Tests of the NewsWire component. A save and load through a temp file must bring back text,
 * fonts, colours, compile settings and display options. Compile without a licence must throw
 * before it creates the output folder or counts. Setters and LoadState must throw a plain
 * Exception with a fixed message for values they reject.
 */
using System;
using System.IO;
using Norsarex.NewsWire;
using Xunit;

namespace Tests
{
	public class NewsWireTests
	{
		[Fact]
		public void SaveStateThenLoadStateBringsTheWholeNoticeBack()
		{
			NewsWire notice = new NewsWire();
			notice.Caption = "Maintenance";
			notice.Body = "Down at 18:00";
			notice.URL = "https://intranet.example/x";
			notice.CaptionFont.Name = "Arial";
			notice.CaptionFont.Bold = true;
			notice.Font.Size = 9.5f;
			notice.Font.Underline = true;
			notice.BackColor = 0x123456;
			notice.CompileMode = CompileModeConstants.Direct;
			notice.CompileCount = 7;
			notice.CompilePath = "out";
			notice.DisplayEffect = DisplayEffectConstants.Shaking;
			notice.WallpaperURL = "http://intranet.example/w.jpg";
			string file = Path.GetTempFileName();
			notice.SaveState(file);

			NewsWire loaded = new NewsWire();
			loaded.LoadState(file);
			// The file is deleted right after loading, so every assert below reads only the loaded
			// instance.
			File.Delete(file);

			Assert.Equal("Maintenance", loaded.Caption);
			Assert.Equal("Down at 18:00", loaded.Body);
			Assert.Equal("https://intranet.example/x", loaded.URL);
			Assert.Equal("Arial", loaded.CaptionFont.Name);
			Assert.True(loaded.CaptionFont.Bold);
			Assert.Equal(9.5f, loaded.Font.Size);
			Assert.True(loaded.Font.Underline);
			Assert.Equal(0x123456, loaded.BackColor);
			Assert.Equal(CompileModeConstants.Direct, loaded.CompileMode);
			Assert.Equal(7, loaded.CompileCount);
			Assert.Equal("out", loaded.CompilePath);
			Assert.Equal(DisplayEffectConstants.Shaking, loaded.DisplayEffect);
			Assert.Equal("http://intranet.example/w.jpg", loaded.WallpaperURL);
		}

		[Fact]
		public void CompileIsRefusedWithoutALicenceBeforeAnyFileIsWritten()
		{
			NewsWire notice = new NewsWire();
			string folder = Path.Combine(Path.GetTempPath(), "newswire-" + Guid.NewGuid());
			notice.CompilePath = folder;

			// Assert.Throws<Exception> passes only for exactly Exception, not for a subclass.
			Exception refused = Assert.Throws<Exception>(() => notice.Compile());
			// The licence refusal is the only one of Compile's errors that begins with a line break.
			Assert.StartsWith("\r\n", refused.Message);
			Assert.False(Directory.Exists(folder));
			Assert.Equal(0, notice.CompileCount);
		}

		[Fact]
		public void SettersAndLoadStateRefuseWhatTheRulesForbid()
		{
			NewsWire notice = new NewsWire();
			// An ftp link is rejected, while the http and https links in the first test are
			// accepted.
			Assert.Equal("Invalid property value", Assert.Throws<Exception>(() => notice.URL = "ftp://intranet.example").Message);
			Assert.Equal("Set not permitted", Assert.Throws<Exception>(() => notice.CompileCount = 3).Message);
			notice.CompileMode = CompileModeConstants.Direct;
			// Once the mode is Direct, setting the count is permitted, but -1 is refused as a
			// value.
			Assert.Equal("Invalid property value", Assert.Throws<Exception>(() => notice.CompileCount = -1).Message);
			// A 32-character font name is refused with the same message.
			Assert.Equal("Invalid property value", Assert.Throws<Exception>(() => notice.Font.Name = new string('x', 32)).Message);

			string file = Path.GetTempFileName();
			File.WriteAllText(file, "not a state file");
			// A file that is not state data gives this I/O message rather than a parse error.
			Assert.Equal("File I/O error occurred", Assert.Throws<Exception>(() => notice.LoadState(file)).Message);
			File.Delete(file);
		}
	}
}
