namespace Norsarex.WebDrillDown
{
	using System.Web;

	/// <summary>
	/// The licence of the hierarchical controls (WebDrillDown, WebObjectTree, WebTabSet, each named
	/// after its assembly). The check goes through Assistant.VerifyLicense, like the other controls'
	/// checks; no access key is known for these products, so no key can match.
	/// </summary>
	internal class LicenseInfo
	{
		private string userData;
		private bool licensed;

		/// <summary>the product name: the assembly's name after "Norsarex."</summary>
		private static string Product
		{
			get
			{
				return typeof(LicenseInfo).Assembly.GetName().Name.Substring("Norsarex.".Length);
			}
		}

		/// <summary>
		/// Runs the check with the current user data; an earlier success sticks.
		/// </summary>
		internal void Initialize()
		{
			if (!licensed)
			{
				licensed=Assistant.VerifyLicense("Software\\Norsarex\\"+Product,Assistant.kMLibraryVersionMajor,userData,new LicenseValidator(ComputeAccessKey));
			}
		}

		internal bool IsLicensed()
		{
			return licensed;
		}

		internal string GetUserData()
		{
			return userData;
		}

		/// <summary>
		/// The user data may carry a licence text, "user:company:key", so it is checked again.
		/// </summary>
		internal void SetUserData(string value)
		{
			userData=value;
			Initialize();
		}

		/// <summary>
		/// The product, version, build and licence status; as HTML it is an encoded comment, since
		/// the controls write it into the page as it is.
		/// </summary>
		internal string GetAboutText(bool html)
		{
			string status;
			if (licensed)
			{
				status=Assistant.Decode("Mjdfotfe");
			}
			else if (Assistant.kVLicenseMode==0)
			{
				status=Assistant.Decode("Fwbmvbujpo");
			}
			else
			{
				status=Assistant.Decode("Op!Mjdfotf");
			}
			string about=string.Format("Norsarex {0} for {1}\r\nVersion {2}.{3} - Build {4} ({5})\r\nCopyright (c) 2000-2020 Norsarex, Inc.",
				Product,Assistant.kMDelimiters1,Assistant.kMLibraryVersionMajor,Assistant.kMLibraryVersionMinor,Assistant.kMBuildNumber,status);
			if (html)
			{
				about="<!-- "+HttpUtility.HtmlEncode(about).Replace("--","- -")+" -->";
			}
			return about;
		}

		/// <summary>
		/// No access key is known for these products: the validator matches none.
		/// </summary>
		private static bool ComputeAccessKey(string first,string second,ref uint key)
		{
			return false;
		}
	}
}
