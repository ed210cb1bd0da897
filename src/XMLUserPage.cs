/*
 * Maintains the USERS_PAGE section of the admin settings file: a list of user names, a selected
 * option number and a password. The constructor creates the file with an empty root if needed.
 * Refresh loads the section into the public fields. Each Update method reloads the file, writes
 * one field's current value into the section and saves the whole document. The matching field must
 * therefore be set before its Update call.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace JalriVo
{
	internal class XMLUserPage
	{
		public UInt16 nUsersSelectedOption;
		public ArrayList Users;
		public string password;
		private string sFile;
		private XmlDocument xmlDoc;

		public XMLUserPage(string sPath)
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

			// Any attribute set other than exactly Normal is replaced with Normal, clearing a
			// read-only flag before the saves below.
			if (fInfo.Attributes != FileAttributes.Normal)
				fInfo.Attributes = FileAttributes.Normal;

			nUsersSelectedOption = 0;
			Users = new ArrayList();
			password = "";
		}

		/// <summary>
		/// The loaded document's USERS_PAGE section, added when it is missing.
		/// </summary>
		private XmlNode UsersPage()
		{
			XmlNode xmlSettings = xmlDoc.DocumentElement.SelectSingleNode("USERS_PAGE");
			if (xmlSettings == null)
				xmlSettings = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("USERS_PAGE"));
			return xmlSettings;
		}

		/// <summary>
		/// Rewrites USERS from scratch. RemoveAll drops every existing child and attribute, then
		/// one USER element is appended for each entry in Users, keeping list order. Returns false
		/// only if the load fails.
		/// </summary>
		public bool UpdateUsers()
		{
			FileStream stm;
			XmlNode xmlSettings, xmlUsers;
			bool fRetval = false;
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

			xmlSettings = UsersPage();
			if (xmlSettings != null)
			{
				xmlUsers = xmlSettings.SelectSingleNode("USERS");
				if (xmlUsers == null)
				{
					xmlUsers = xmlDoc.CreateElement("USERS");
					xmlSettings.AppendChild(xmlUsers);
				}

				xmlUsers.RemoveAll();

				for (int i=0; i<Users.Count; i++)
				{
					XmlElement xmlOption = xmlDoc.CreateElement("USER");
					xmlUsers.AppendChild(xmlOption);
					xmlOption.AppendChild(xmlDoc.CreateTextNode(Users[i] as string));
				}


				// Unlike the load, this save has no try block, so a write error propagates to the
				// caller instead of producing false.
				stm = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				xmlDoc.Save(stm);
				stm.Close();

				fRetval = true;
			}

			return fRetval;
		}

		public bool UpdateUserOption()
		{
			FileStream stm;
			XmlNode xmlOption;
			bool fRetval = false;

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
			
			if (xmlDoc != null)
			{
				// This path finds SELECTED_OPTION only under an existing USERS_PAGE. When it is
				// absent, UsersPage supplies or creates the section and a new element is appended.
				// The number is written as decimal text, so 2 becomes "2".
				xmlOption = xmlDoc.DocumentElement.SelectSingleNode("USERS_PAGE/SELECTED_OPTION");
				if (xmlOption == null)
					xmlOption = UsersPage().AppendChild(xmlDoc.CreateElement("SELECTED_OPTION"));
				if (xmlOption != null)
					xmlOption.InnerText = nUsersSelectedOption.ToString();
				stm = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				xmlDoc.Save(stm);
				stm.Close();

				fRetval = true;
			}

			return fRetval;
		}

		public bool UpdatePassword()
		{
			FileStream stm;
			XmlNode xmlOption;
			bool fRetval = false;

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
			
			if (xmlDoc != null)
			{
				// The same find-or-create step as for SELECTED_OPTION. The password field's text
				// replaces whatever the element held.
				xmlOption = xmlDoc.DocumentElement.SelectSingleNode("USERS_PAGE/PASSWORD");
				if (xmlOption == null)
					xmlOption = UsersPage().AppendChild(xmlDoc.CreateElement("PASSWORD"));
				if (xmlOption != null)
					xmlOption.InnerText = password;

				stm = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				xmlDoc.Save(stm);
				stm.Close();

				fRetval = true;
			}

			return fRetval;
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
				XmlElement rootNode = xmlDoc.DocumentElement;
				XmlNode xmlSettings = rootNode.SelectSingleNode("USERS_PAGE");
                if (xmlSettings == null)
                {
                    xmlSettings = xmlDoc.CreateElement("USERS_PAGE");
                    rootNode.AppendChild(xmlSettings);
                }

                // Users is cleared only after a successful load, so it then mirrors the file. A
                // failed load returns earlier and leaves the old list in place.
                Users.Clear();
                XmlNode xmlUsers = xmlSettings.SelectSingleNode("USERS");
                if (xmlUsers != null)
                {
                    // Every child of USERS counts, whatever its name, and contributes its
                    // InnerText. For example, two USER children give a two-item list in document
                    // order.
                    for (int i = 0; i < xmlUsers.ChildNodes.Count; i++)
                        if (xmlUsers.ChildNodes[i] != null)
                            Users.Add(xmlUsers.ChildNodes[i].InnerText);
                }

                // SELECTED_OPTION
                XmlNode nodeTmp = xmlSettings.SelectSingleNode("SELECTED_OPTION");
                // SELECTED_OPTION must be numeric text within the UInt16 range, or Convert throws
                // out of Refresh.
                if (nodeTmp != null)
                    nUsersSelectedOption = Convert.ToUInt16(nodeTmp.InnerText);

                // password
                nodeTmp = xmlSettings.SelectSingleNode("PASSWORD");
                if (nodeTmp != null)
                    password = nodeTmp.InnerText;
			}
		}
	}
}
