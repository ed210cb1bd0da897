using System;
using System.Resources;

namespace JalriVo
{
	/// <summary>
	/// Looks up interface strings in the string tables of the resource manager. No culture is
	/// passed, so each lookup follows the UI culture that Form1.SetLanguage sets.
	/// </summary>
	public class StringHandler
	{
		private ResourceManager myResourceManager;

		public StringHandler(ResourceManager myResourceManagerIn)
		{
			myResourceManager = myResourceManagerIn;
		}

		public string GetString(string sKey)
		{
			return myResourceManager.GetString(sKey);
		}
	}
}
