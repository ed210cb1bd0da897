/*
 * Reads and writes the SETTINGS_PAGE and ROBOTS_PAGE sections of the admin settings XML file.
 * XMLSharedJobsPage and XMLUserPage edit other sections of the same file. The constructor creates
 * the file with an empty root element when it is absent. Every public method first reloads the
 * file into the one XmlDocument field. Each setter then finds or creates its target element,
 * writes the value as text and saves the whole document back over the file. Refresh copies values
 * into the public fields and rebuilds RobotSettings; the setters never touch those fields, so they
 * show a saved change only after the next Refresh.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace JalriVo
{
	internal class XMLSettingsPage
	{
		/// <summary>
		/// This is the default for sPassword. It stays in place until Refresh finds a PASSWORD
		/// element directly under SETTINGS_PAGE.
		/// </summary>
		static string sPWord = "AdminUtil1";
		/// <summary>
		/// Refresh fills this with one XMLRobotSettings for each child of ROBOTS_PAGE, in document
		/// order.
		/// </summary>
		public ArrayList RobotSettings;
		public UInt16 nWarnDiscs;
		public UInt16 nWarnCarts;
		public string  sSmtpServer;
		public UInt32 nLanguage;
		public string sPassword;
		private XmlDocument xmlDoc;
		private string sFile;

		public XMLSettingsPage(string sPath)
		{
			// The path is joined by plain concatenation, so sPath must end with a directory
			// separator.
			sFile = sPath + "PTAdminSettings.xml";
			xmlDoc = new XmlDocument();

			FileInfo fInfo = new FileInfo(sFile);
			// A missing file is created holding only a declaration and an empty root element, so
			// the loads in the methods below find a file. fInfo.Refresh re-reads the attributes so
			// that the read-only check sees the new file.
			if (fInfo != null && !fInfo.Exists)
			{
				xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "no"));
				XmlElement rootNode = xmlDoc.CreateElement("BRIROTEC_ADMIN");
				xmlDoc.AppendChild(rootNode);
				xmlDoc.Save(sFile);
				fInfo.Refresh();
			}

			// Clears a read-only flag so the setters' saves can overwrite the file. Assigning
			// Normal also replaces every other attribute the file had.
			if ((fInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				fInfo.Attributes = FileAttributes.Normal;

			sPassword = sPWord;
			nWarnDiscs = 0;
			nWarnCarts = 0;
			RobotSettings = new ArrayList();
			// nLanguage starts at LANG_NONE (99) rather than 0, so "no stored language" differs
			// from English until Refresh reads LANGUAGE.
			nLanguage = (uint)Languages.LANG_NONE;
		}

		public void Refresh()
		{
			try
			{
				// If the load fails, the method returns early and every field keeps its previous
				// value.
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
                // Missing sections are added only to the in-memory document. Refresh never saves,
                // so the file on disk is not changed.
                XmlNode xmlSettings = rootNode.SelectSingleNode("SETTINGS_PAGE");
                if (xmlSettings == null)
                {
                    xmlSettings = xmlDoc.CreateElement("SETTINGS_PAGE");
                    rootNode.AppendChild(xmlSettings);
                }
                XmlNode xmlRobots = rootNode.SelectSingleNode("ROBOTS_PAGE");
                if (xmlRobots == null)
                {
                    xmlRobots = xmlDoc.CreateElement("ROBOTS_PAGE");
                    rootNode.AppendChild(xmlRobots);
                }

                // The list is cleared first so that repeated calls do not pile up duplicate
                // entries.
                RobotSettings.Clear();
                foreach (XmlNode nodeRobot in xmlRobots.ChildNodes)
                {
                    RobotSettings.Add(new XMLRobotSettings(xmlDoc, nodeRobot));
                }

                // Paths are relative to SETTINGS_PAGE. For example, a NOTIFY_ONDISCSNUM element
                // under WARNINGS with text 5 sets nWarnDiscs to 5. An absent element leaves the
                // current value. Text that is not a number in the UInt16 range makes Convert throw
                // out of Refresh.
                XmlNode nodeTmp = xmlSettings.SelectSingleNode("WARNINGS/NOTIFY_ONDISCSNUM");
                if (nodeTmp != null)
                    nWarnDiscs = Convert.ToUInt16(nodeTmp.InnerText);

                nodeTmp = xmlSettings.SelectSingleNode("WARNINGS/NOTIFY_ONCARTSNUM");
                if (nodeTmp != null)
                    nWarnCarts = Convert.ToUInt16(nodeTmp.InnerText);

                // email
                nodeTmp = xmlSettings.SelectSingleNode("EMAIL/SMTP_SERVER");
                if (nodeTmp != null)
                    sSmtpServer = nodeTmp.InnerText;

                // password
                nodeTmp = xmlSettings.SelectSingleNode("PASSWORD");
                if (nodeTmp != null)
                    sPassword = nodeTmp.InnerText;

                // Language
                nodeTmp = xmlSettings.SelectSingleNode("LANGUAGE");
                // LANGUAGE holds the numeric Languages value, for example 3 for LANG_FRENCH.
                if (nodeTmp != null)
                    nLanguage = Convert.ToUInt32(nodeTmp.InnerText);
			}
		}

		/// <summary>
		/// Sets the text of SETTINGS_PAGE/sParent/sOption to sValue, creating each missing level.
		/// New parent and option elements are prepended, so they come first among their siblings.
		/// Returns false if the file cannot be loaded or saved, and true otherwise.
		/// </summary>
		public bool	SetAppOption2(string sParent, string sOption, string sValue)
		{
			FileStream stm;
			XmlNode xmlOption; 
			try
			{
				// Reloading discards any unsaved in-memory edits and starts from the current file,
				// so the save below writes the other sections back as they are on disk.
				stm = new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				xmlDoc.Load(stm);
				stm.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return false;
			}

			XmlNode xmlParentOption = xmlDoc.DocumentElement.SelectSingleNode("SETTINGS_PAGE");
			if (xmlParentOption == null)
				xmlParentOption = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("SETTINGS_PAGE"));
			if (xmlParentOption != null)
			{
				// sParent and sOption are evaluated as XPath relative to their parent but passed
				// to CreateElement as element names. Only plain names therefore work when the
				// element has to be created. For example, sParent EMAIL with sOption SMTP_SERVER
				// yields the path Refresh reads into sSmtpServer.
				XmlNode xmlParent = xmlParentOption.SelectSingleNode(sParent);
				if (xmlParent == null)
				{
					xmlParent = xmlDoc.CreateElement(sParent);
					xmlParentOption.PrependChild(xmlParent);
				}

				xmlOption = xmlParent.SelectSingleNode(sOption);
				if (xmlOption == null)
				{
					xmlOption = xmlDoc.CreateElement(sOption);
					xmlParent.PrependChild(xmlOption);
					xmlOption.AppendChild(xmlDoc.CreateTextNode(sValue));
				}
				else
					xmlOption.InnerText = sValue;
			}

			try
			{
				// FileMode.Create truncates the file before the whole document is written.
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

		/// <summary>
		/// Like SetAppOption2, but works under the ROBOT element of ROBOTS_PAGE whose NAME text
		/// equals sRobot. Returns false only when the load or the save fails.
		/// </summary>
		public bool	SetRobotOption2(string sRobot, string sParent, string sOption, string sValue)
		{
			XmlElement rootNode;
			XmlElement xmlOption;
			XmlNode xmlRobots;
			XmlNode xmlRobot = null;
			XmlNode xmlParentOption;
			FileStream stm;
			bool fFound = false;
			
			try
			{
				stm = new FileStream(sFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
				xmlDoc.Load(stm);
				stm.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return false;
			}

			rootNode = xmlDoc.DocumentElement;
            xmlRobots = rootNode.SelectSingleNode("ROBOTS_PAGE");
            if (xmlRobots == null)
            {
                xmlRobots = xmlDoc.CreateElement("ROBOTS_PAGE");
                rootNode.PrependChild(xmlRobots);
            }

			// The first ROBOT whose NAME matches exactly, case included, is used. Children that
			// have no NAME are skipped.
			foreach(XmlNode nodeRobot in xmlRobots.ChildNodes)
			{
				XmlNode nodeName = nodeRobot.SelectSingleNode("NAME");
				if (nodeName != null && nodeName.InnerText == sRobot)
				{
					xmlRobot = nodeRobot;
					fFound = true;
					break;
				}
			}

			// An unknown robot gets a new ROBOT element, prepended to ROBOTS_PAGE, with NAME as
			// its first child, so the lookup above finds it on the next call.
			if (!fFound)
			{
				XmlNode xmlRootNode = xmlDoc.CreateElement("ROBOT");
				xmlRobots.PrependChild(xmlRootNode);
                XmlNode xmlOption2 = xmlDoc.CreateElement("NAME");
				xmlOption2.AppendChild(xmlDoc.CreateTextNode(sRobot));
				xmlRootNode.AppendChild(xmlOption2);
				xmlRobot = xmlRootNode;
			}

			if (xmlRobot != null)
			{
				xmlParentOption = xmlRobot.SelectSingleNode(sParent);
				if (xmlParentOption == null)
				{
					xmlParentOption = xmlDoc.CreateElement(sParent);
					xmlRobot.PrependChild(xmlParentOption);
				}

				// sOption must select an element, because the result is cast to XmlElement.
				xmlOption = (XmlElement)xmlParentOption.SelectSingleNode(sOption);
				if (xmlOption == null)
				{
					xmlOption = xmlDoc.CreateElement(sOption);
					xmlParentOption.PrependChild(xmlOption);
					xmlOption.AppendChild(xmlDoc.CreateTextNode(sValue));
				}
				else
					xmlOption.InnerText = sValue;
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

		/// <summary>
		/// Sets an option directly under the matching ROBOT element, without the intermediate
		/// parent level that SetRobotOption2 adds. Robot lookup and creation work the same way.
		/// </summary>
		public bool	SetRobotOption(string sRobot, string sOption, string sValue)
		{
			XmlElement rootNode;
			XmlElement xmlOption;
			XmlNode xmlRobots;
			XmlNode xmlRobot = null;
			XmlNode xmlTmpOption;
			FileStream stm;
			bool fFound = false;
			
			try
			{
				stm = new FileStream(sFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
				xmlDoc.Load(stm);
				stm.Close();
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return false;
			}

			rootNode = xmlDoc.DocumentElement;
            xmlRobots = rootNode.SelectSingleNode("ROBOTS_PAGE");
            if (xmlRobots == null)
            {
                xmlRobots = xmlDoc.CreateElement("ROBOTS_PAGE");
                rootNode.PrependChild(xmlRobots);
            }

			foreach(XmlNode nodeRobot in xmlRobots.ChildNodes)
			{
				XmlNode nodeName = nodeRobot.SelectSingleNode("NAME");
				if (nodeName != null && nodeName.InnerText == sRobot)
				{
					xmlRobot = nodeRobot;
					fFound = true;
					break;
				}
			}

			if (!fFound)
			{
				XmlNode xmlRootNode = xmlDoc.CreateElement("ROBOT");
				xmlRobots.PrependChild(xmlRootNode);
                XmlNode xmlOption2 = xmlDoc.CreateElement("NAME");
				xmlOption2.AppendChild(xmlDoc.CreateTextNode(sRobot));
				xmlRootNode.AppendChild(xmlOption2);
				xmlRobot = xmlRootNode;
			}

			if (xmlRobot != null)
			{
				xmlTmpOption = xmlRobot.SelectSingleNode(sOption);
				if (xmlTmpOption == null)
				{
					xmlOption = xmlDoc.CreateElement(sOption);
					xmlRobot.PrependChild(xmlOption);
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

		/// <summary>
		/// Sets the text of a direct child of SETTINGS_PAGE. For example, sOption LANGUAGE with
		/// sValue 3 writes the element Refresh reads into nLanguage. Returns false if the load or
		/// save fails.
		/// </summary>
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

			XmlNode nodeApp = xmlDoc.DocumentElement.SelectSingleNode("SETTINGS_PAGE");
			if (nodeApp == null)
				nodeApp = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("SETTINGS_PAGE"));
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
    }
}
