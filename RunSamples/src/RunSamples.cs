/*
 * Starts one bundled web server executable from the startup folder, chosen by the running
 * runtime's major version and, past version 1, by .NET Framework registry install flags checked
 * newest first.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace RunSamples
{
	public class RunSamples
	{
		/// <summary>
		/// True only when the HKLM subkey exists and its Install value reads "1"; a null key, a
		/// missing key or value, or any registry error yields false.
		/// </summary>
		static private bool IsInstalled(string key)
		{
			if( key == null )
			{
				return false;
			}

			Microsoft.Win32.RegistryKey RK = null;
			bool Installed=false;

			try
			{
				RK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key);
				if( RK != null )
				{
					object Value = RK.GetValue("Install");
					if( Value != null && Value.ToString() == "1" )
					{
						Installed = true;
					}
				}

			}
			catch
			{

			}

			if( RK != null )
			{
				RK.Close();
			}
			return Installed;
		}

		[STAThread]
		public static void Main()
		{
			if( Environment.Version.Major != 1 )
			{
				if( IsInstalled( @"Software\Microsoft\NET Framework Setup\NDP\v4\Full" ) )
				{
					Process.Start( Application.StartupPath + @"\WebServers\Version 4.0\NorsarexWebServer.exe" );
				}
				else if( IsInstalled( @"Software\Microsoft\NET Framework Setup\NDP\v3.5" ) )
				{
					Process.Start( Application.StartupPath + @"\WebServers\Version 3.5\NorsarexWebServer.exe" );
				}
				else
				{
					// Reached when neither v4 Full nor v3.5 reports itself installed.
					Process.Start( Application.StartupPath + @"\WebServers\Version 2.0\NorsarexWebServer.exe" );
				}
			}
			else
			{
				Process.Start( Application.StartupPath + @"\WebServers\Version 1.x\NorsarexWebServer.exe" );
			}
		}
	}
}
