/*
 * Reads and writes the ARCHIVEDJOBS_PAGE section of the admin settings file, creating the file
 * with an empty root element when it is absent. SetAppOption reloads the file, sets one child of
 * that section and saves the whole document. Refresh reloads the file and copies the folder
 * location and free-space value into public fields. The public sPath field is filled only from the
 * file and is separate from the constructor's directory argument.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace JalriVo
{
	internal class XMLSharedJobsPage
	{
		public string sPath;
		public UInt32 nJobFreeSpace;
		public string sPassword;
		private string sFile;
		private XmlDocument xmlDoc;

		public XMLSharedJobsPage(string sPath)
		{
			sFile = sPath + "PTAdminSettings.xml";
			xmlDoc = new XmlDocument();

			FileInfo fInfo = new FileInfo(sFile);
			if (!fInfo.Exists)
			{
				xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "no"));
				XmlElement rootNode = xmlDoc.CreateElement("BRIROTEC_ADMIN");
				xmlDoc.AppendChild(rootNode);
				xmlDoc.Save(sFile);
				fInfo.Refresh();
			}

			// Any attribute set other than exactly Normal, such as ReadOnly or Archive, is
			// replaced with Normal, which clears a read-only flag before the saves below.
			if (fInfo.Attributes != FileAttributes.Normal)
				fInfo.Attributes = FileAttributes.Normal;

			// The free-space value defaults to 50 until Refresh reads JOB_FREE_SPACE. This class
			// never loads sPassword from the file.
			nJobFreeSpace = 50;
			sPassword = "";
		}

		public bool	SetAppOption(string sOption, string sValue)
		{
			XmlElement xmlOption = null;
			XmlNode xmlTmpOption; 
			FileStream stm;

			try
			{
				stm = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				xmlDoc.Load(stm);
				stm.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return false;
			}

			// Returns false if the file cannot be loaded or saved. A missing section is appended
			// to the root, and a new option is prepended inside it.
			XmlNode nodeApp = xmlDoc.DocumentElement.SelectSingleNode("ARCHIVEDJOBS_PAGE");
			if (nodeApp == null)
				nodeApp = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("ARCHIVEDJOBS_PAGE"));
			if (nodeApp != null)
			{
				xmlTmpOption = nodeApp.SelectSingleNode(sOption);
				if (xmlTmpOption == null)
				{
					xmlOption = xmlDoc.CreateElement(sOption);
					nodeApp.PrependChild(xmlOption);
					xmlOption.AppendChild(xmlDoc.CreateTextNode(sValue));
				}
				else
					xmlTmpOption.InnerText = sValue;
			}

			try
			{
				stm = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				xmlDoc.Save(stm);
				stm.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return false;
			}

			return true;
		}

		public void Refresh()
		{
			try
			{
				FileStream stmread = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				xmlDoc.Load(stmread);
				stmread.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return;
			}
			
			if (xmlDoc != null)
			{
				XmlNode xmlSettings = xmlDoc.DocumentElement.SelectSingleNode("ARCHIVEDJOBS_PAGE");
                // Refresh does not add a missing section; without ARCHIVEDJOBS_PAGE, both fields
                // keep their values. JOB_FREE_SPACE must be numeric text in the UInt32 range, or
                // Convert throws out of Refresh.
                if (xmlSettings != null)
                {
                    // Archived Jobs
                    XmlNode nodeTmp = xmlSettings.SelectSingleNode("FOLDER_LOCATION");
                    if (nodeTmp != null)
                        sPath = nodeTmp.InnerText;
                    nodeTmp = xmlSettings.SelectSingleNode("JOB_FREE_SPACE");
                    if (nodeTmp != null)
                        nJobFreeSpace = Convert.ToUInt32(nodeTmp.InnerText);
                }
            }
		}
    }
}
