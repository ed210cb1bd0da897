/*
 * Stores per-user login and application settings in their own file, apart from the admin settings
 * pages: the current server and its password, a list of known servers, the interface language and
 * a web update location. The constructor creates the file with an empty root if needed, sets
 * defaults and then calls Refresh, so the fields reflect the file once the object exists. Each
 * writer method reloads the file, updates one section from the fields or its argument and saves
 * the whole document. Refresh builds ServerList with the current server first, and
 * UpdateXMLServerList writes it back.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace JalriVo
{
	public class XMLUserLogin
	{
		// Server name only
		public string sServer;
		public string  sPassword;
		public XMLUserLogin(string sServerIn, string sPasswordIn)
		{
			sServer = sServerIn;
			sPassword = sPasswordIn;
		}
		/// <summary>
		/// The parameterless form starts both values as empty strings rather than null.
		/// </summary>
		public XMLUserLogin()
		{
			sServer = "";
			sPassword = "";
		}
	}

	public class XMLUserSettings
	{
		public string sPassword;
		public string sServer;
		public ArrayList ServerList;
		private string sFile;
		public string sWebUpdate;
		public UInt32 nLanguage;

		private XmlDocument xmlDoc;

		public XMLUserSettings(string sPath)
		{
			// User Settings
			sFile = sPath + "PTAdminUserSettings.xml";
			xmlDoc = new XmlDocument();

			FileInfo fInfo = new FileInfo(sFile);
			if (!fInfo.Exists)
			{
				xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "no"));
				XmlElement rootNode = xmlDoc.CreateElement("USER_SETTINGS");
				xmlDoc.AppendChild(rootNode);
				xmlDoc.Save(sFile);
				fInfo.Refresh();
			}

			if (fInfo.Attributes != FileAttributes.Normal)
				fInfo.Attributes = FileAttributes.Normal;

			sServer = "";
			sPassword = "";
			// This is the default update location. It is replaced when Refresh finds
			// APP_SETTINGS/WEB_UPDATE.
			sWebUpdate = @"www.vendor.example/downloads\Updates\Service\";
			nLanguage = (uint)Languages.LANG_NONE;
			ServerList = new ArrayList();
			// Refresh must come after ServerList is created, because its first step clears that
			// list.
			Refresh();
		}

		/// <summary>
		/// The parameter shadows the nLanguage field, so only the file's APP_SETTINGS/LANGUAGE
		/// receives the number (for example, 2 for LANG_GERMAN). The field is not changed. A failed
		/// load returns without writing anything.
		/// </summary>
		public void SetAppLanguage(UInt32 nLanguage)
		{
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
				return;
			}
			
			if (xmlDoc != null)
			{
				XmlElement rootNode = xmlDoc.DocumentElement;
				XmlNode xmlAppSettings = rootNode.SelectSingleNode("APP_SETTINGS");
				if (xmlAppSettings == null)
				{
					xmlAppSettings = xmlDoc.CreateElement("APP_SETTINGS");
					rootNode.AppendChild(xmlAppSettings);
				}

				XmlNode xmlLanguage = xmlAppSettings.SelectSingleNode("LANGUAGE");
				if (xmlLanguage != null)
					xmlLanguage.InnerText = nLanguage.ToString();
				else
				{
					xmlLanguage = xmlDoc.CreateElement("LANGUAGE");
					xmlAppSettings.AppendChild(xmlLanguage);
					xmlLanguage.AppendChild(xmlDoc.CreateTextNode(nLanguage.ToString()));
				}

				stm = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				xmlDoc.Save(stm);
				stm.Close();
			}
		}

		public void UpdateLogin()
		{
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
				return;
			}
			
			if (xmlDoc != null)
			{
				XmlElement rootNode = xmlDoc.DocumentElement;
				XmlNode xmlLoginSettings = rootNode.SelectSingleNode("LOGIN_SETTINGS");
				if (xmlLoginSettings == null)
				{
					xmlLoginSettings = xmlDoc.CreateElement("LOGIN_SETTINGS");
					rootNode.AppendChild(xmlLoginSettings);
				}

				// Server name
				XmlNode xmlTmp = xmlLoginSettings.SelectSingleNode("SERVER");
				if (xmlTmp == null)
				{
					xmlTmp = xmlDoc.CreateElement("SERVER");
					xmlLoginSettings.AppendChild(xmlTmp);
				}
				// SERVER and PASSWORD are overwritten with sServer and sPassword as they stand, so
				// set those fields before the call.
				xmlTmp.InnerText = sServer;

				// Server password
				xmlTmp = xmlLoginSettings.SelectSingleNode("PASSWORD");
				if (xmlTmp == null)
				{
					xmlTmp = xmlDoc.CreateElement("PASSWORD");
					xmlLoginSettings.AppendChild(xmlTmp);
				}
				xmlTmp.InnerText = sPassword;

			}

			stm = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
			xmlDoc.Save(stm);
			stm.Close();
		}
		
		public void UpdateXMLServerList()
		{
			FileStream fs;
			try
			{
				fs = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				xmlDoc.Load(fs);
				fs.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return;
			}
			
			if (xmlDoc != null)
			{
				XmlElement rootNode = xmlDoc.DocumentElement;

				XmlNode xmlUserSettings = rootNode.SelectSingleNode("SERVER_LIST");
				// RemoveAll empties SERVER_LIST, so the indexed lookup below always finds nothing.
				// Each name then gets a new SERVER element, appended in ServerList order.
				if (xmlUserSettings != null)
					xmlUserSettings.RemoveAll();
				else
				{
					xmlUserSettings = xmlDoc.CreateElement("SERVER_LIST");
					rootNode.AppendChild(xmlUserSettings);
				}

				int i = 0;
				foreach(string sServerName in ServerList)
				{
					XmlNode xmlNode = xmlUserSettings.SelectNodes("SERVER").Item(i);
					if (xmlNode == null)
					{
						xmlNode = xmlDoc.CreateElement("SERVER");
						xmlUserSettings.AppendChild(xmlNode);
					}
					xmlNode.InnerText = sServerName;
					i++;
				}
			}
			fs = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
			xmlDoc.Save(fs);
			fs.Close();
		}

		public void Refresh()
		{
			// The list is cleared before the load, so a failed load leaves ServerList empty while
			// the other fields keep their old values.
			ServerList.Clear();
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
				XmlElement rootNode = xmlDoc.DocumentElement;

				XmlNode xmlLoginSettings = rootNode.SelectSingleNode("LOGIN_SETTINGS");
				if (xmlLoginSettings == null)
				{
					xmlLoginSettings = xmlDoc.CreateElement("LOGIN_SETTINGS");
					rootNode.AppendChild(xmlLoginSettings);
				}

				//Server name
				XmlNode xmlTmp = xmlLoginSettings.SelectSingleNode("SERVER");
				if (xmlTmp != null)
				{
					sServer = xmlTmp.InnerText;
					// The current server always goes first in ServerList.
					ServerList.Add(sServer);
				}
		
				xmlTmp = xmlLoginSettings.SelectSingleNode("PASSWORD");
				if (xmlTmp != null)
					sPassword = xmlTmp.InnerText;

				XmlNodeList xmlServers = rootNode.SelectNodes("SERVER_LIST/SERVER");
				if (xmlServers != null)
				{
					foreach(XmlNode node in xmlServers)
					{
						// List entries equal to the current server are skipped, so it appears once
						// even though UpdateXMLServerList also stores it in SERVER_LIST. For
						// example, SERVER A with SERVER_LIST A, B gives ServerList A, B. Other
						// repeated names are kept.
						if (node.InnerText != sServer)
							ServerList.Add(node.InnerText);
					}
				}

				XmlNode xmlAppSettings = rootNode.SelectSingleNode("APP_SETTINGS");
				if (xmlAppSettings != null)
				{
					XmlNode xmlLanguage = xmlAppSettings.SelectSingleNode("LANGUAGE");
					// LANGUAGE must be numeric text in the UInt32 range, or Convert throws out of
					// Refresh and therefore out of the constructor.
					if (xmlLanguage != null)
						nLanguage = Convert.ToUInt32(xmlLanguage.InnerText);

					// Web Update
					xmlTmp = xmlAppSettings.SelectSingleNode("WEB_UPDATE");
					if (xmlTmp != null)
						sWebUpdate = xmlTmp.InnerText;
				}
			}
		}
	}
}
