using System;
using System.IO;
using System.Xml;

namespace JalriVo
{
	/// <summary>
	/// An archived job file (.ptpt): who submitted it, its description and the size of its
	/// data in KB (0 when the file does not say).
	/// </summary>
	internal class XMLJobFile
	{
		public string sArchiveSubmittedBy;
		public string sArchiveDescription;
		// in KB
		public UInt32 nDataSize;

		public XMLJobFile()
		{
			sArchiveSubmittedBy = "";
			sArchiveDescription = "";
			nDataSize = 0;
		}

		public bool LoadJobFile(string sFile)
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				FileStream stmread = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				xmlDoc.Load(stmread);
				stmread.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return false;
			}

			XmlElement rootNode = xmlDoc.DocumentElement;
			XmlNode nodeTmp = rootNode.SelectSingleNode("ARCHIVE/SUBMITTED_BY");
			if (nodeTmp != null)
				sArchiveSubmittedBy = nodeTmp.InnerText;

			nodeTmp = rootNode.SelectSingleNode("ARCHIVE/DESCRIPTION");
			if (nodeTmp != null)
				sArchiveDescription = nodeTmp.InnerText;

			nodeTmp = rootNode.SelectSingleNode("DATA_SIZE");
			if (nodeTmp != null)
				nDataSize = Convert.ToUInt32(nodeTmp.InnerText);

			return true;
		}
	}
}
