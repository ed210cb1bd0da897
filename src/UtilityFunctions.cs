using System;

namespace JalriVo
{
	public static class UtilityFunctions
	{
		/// <summary>
		/// Compares two dotted version numbers part by part, e.g. 1.10.0.0 is higher than 1.9.5.0.
		/// A missing or non-numeric part counts as 0, so 2.1 equals 2.1.0.0.
		/// </summary>
		public static VersionCompare CompareVersion(string sFirst, string sSecond)
		{
			string[] firstParts = (sFirst ?? "").Split('.');
			string[] secondParts = (sSecond ?? "").Split('.');

			for (int i = 0; i < Math.Max(firstParts.Length, secondParts.Length); i++)
			{
				long nFirst = 0, nSecond = 0;
				if (i < firstParts.Length)
					long.TryParse(firstParts[i], out nFirst);
				if (i < secondParts.Length)
					long.TryParse(secondParts[i], out nSecond);

				if (nFirst > nSecond)
					return VersionCompare.FIRST_HIGHER;
				if (nFirst < nSecond)
					return VersionCompare.SECOND_HIGHER;
			}
			return VersionCompare.EQUAL;
		}
	}
}
