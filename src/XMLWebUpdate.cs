/*
 * Downloads a version-information XML document from the link given to the constructor and copies
 * the values under SOFTWARE_INFO into public fields. The constructor sets defaults and calls
 * Refresh at once, so a new object has already tried the network once. fNetworkConnected becomes
 * true only after a document has been downloaded and parsed. Elements that are absent leave their
 * fields unchanged.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;

namespace JalriVo
{
	public class XMLWebUpdate
	{
		public bool fNetworkConnected;
		public string sCurrentVersion;
		public string sCurrentLCDVersion;
		public UpdateType nUpdateType;
		public string sUpdateFile;
		public string sUpdateLink;
		public string sUpdateChanges;

		private string sLink;
		private bool m_fActivationFound;

		public XMLWebUpdate(string sFile, string sAppVersionIn, bool fActivationFound)
		{
			sLink = sFile;
			fNetworkConnected = false;
			m_fActivationFound = fActivationFound;

			sCurrentVersion = "0.0.0.0";
			sCurrentLCDVersion = "0.0.0.0";
			Refresh();
		}

		public void Refresh()
		{
			Stream streamWeb;

			// Connect to the internet
			WebClient client = new WebClient();
			try
			{
				// Any failure to open the link returns silently, leaving every field as it was.
				streamWeb = client.OpenRead(sLink);
			}
			catch(System.Exception ex)
			{
				string sTmp = String.Copy(ex.Message);
				return;
			}
			if (streamWeb != null)
			{
				XmlDocument docWeb = new XmlDocument();
				// A null XmlResolver stops the parser from fetching external DTDs or entities that
				// the downloaded document refers to.
				docWeb.XmlResolver = null;
				try
				{
					docWeb.Load(streamWeb);
				}
				catch(System.Exception ex)
				{
					string sTmp = String.Copy(ex.Message);
					streamWeb.Close();
					return;
				}
				if (docWeb != null)
				{
					XmlElement rootNode = docWeb.DocumentElement;
					// This flag is set before SOFTWARE_INFO is checked, so a reachable document
					// without that section still counts as connected.
					fNetworkConnected = true;
					XmlNode xmlSoftwareInfo = rootNode.SelectSingleNode("SOFTWARE_INFO");
					if (xmlSoftwareInfo != null)
					{
						XmlNode xmlVersion;

							// The activation flag passed to the constructor picks the element that
							// holds the version: VERSION_2 when the flag is set, VERSION
							// otherwise.
							if (m_fActivationFound)
							{
								xmlVersion = xmlSoftwareInfo.SelectSingleNode("VERSION_2");
							}
							else
							{
								xmlVersion = xmlSoftwareInfo.SelectSingleNode("VERSION");
							}

						if (xmlVersion != null)
							sCurrentVersion = xmlVersion.InnerText;

						xmlVersion = xmlSoftwareInfo.SelectSingleNode("LCD_VERSION");
						if (xmlVersion != null)
							sCurrentLCDVersion = xmlVersion.InnerText;

						xmlVersion = xmlSoftwareInfo.SelectSingleNode("UPDATE_TYPE");
						// The number is cast straight to UpdateType, and text that is not a number
						// makes Convert throw out of Refresh.
						if (xmlVersion != null)
							nUpdateType = (UpdateType)Convert.ToUInt32(xmlVersion.InnerText);

						xmlVersion = xmlSoftwareInfo.SelectSingleNode("UPDATE_FILE");
						if (xmlVersion != null)
							sUpdateFile = xmlVersion.InnerText;

						xmlVersion = xmlSoftwareInfo.SelectSingleNode("UPDATE_LINK");
						if (xmlVersion != null)
							sUpdateLink = xmlVersion.InnerText;

						xmlVersion = xmlSoftwareInfo.SelectSingleNode("CHANGES");
						if (xmlVersion != null)
							sUpdateChanges = xmlVersion.InnerText;
					}
				}
				streamWeb.Close();
			}
		}
	}
}
