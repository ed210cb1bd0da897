using System;
using System.IO;
using System.Xml;

namespace JalriVo
{
	/// <summary>
	/// Reads PTServiceSettings.xml, which the job server's service writes into its share: the
	/// service and LCD versions, the licence state and the size of the drive holding the share.
	/// </summary>
	internal class XMLServiceSettings
	{
		public string sBRIROTECServiceVersion;
		public string sLCDVersion;
		public string sLicenseStatus;
		public string sLicenseNumber;
		public string sTrialDaysNumber;
		public string sInstallationID;
		public string sBuyNowLink;
		public string sActivateError;
		// in KB
		public UInt64 nDriveTotalSpace;
		private string sFile;
		private XmlDocument xmlDoc;

		public XMLServiceSettings(string sPath)
		{
			sFile = sPath + "PTServiceSettings.xml";
			xmlDoc = new XmlDocument();

			sBRIROTECServiceVersion = "0.0.0.0";
			// 0.0.0.0 means no LCD
			sLCDVersion = "0.0.0.0";
			sLicenseStatus = "";
			sLicenseNumber = "";
			sTrialDaysNumber = "";
			sInstallationID = "";
			sBuyNowLink = "";
			// 0 means no error
			sActivateError = "0";
			nDriveTotalSpace = 0;
		}

		/// <summary>
		/// Returns whether the settings file could be read.
		/// </summary>
		public bool Refresh()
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
				return false;
			}

			XmlElement rootNode = xmlDoc.DocumentElement;
			sBRIROTECServiceVersion = GetValue(rootNode, "SERVICE_VERSION", sBRIROTECServiceVersion);
			sLCDVersion = GetValue(rootNode, "LCD_VERSION", sLCDVersion);
			sLicenseStatus = GetValue(rootNode, "LICENSE/STATUS", sLicenseStatus);
			sLicenseNumber = GetValue(rootNode, "LICENSE/NUMBER", sLicenseNumber);
			sTrialDaysNumber = GetValue(rootNode, "LICENSE/TRIAL_DAYS", sTrialDaysNumber);
			sInstallationID = GetValue(rootNode, "LICENSE/INSTALLATION_ID", sInstallationID);
			sBuyNowLink = GetValue(rootNode, "LICENSE/BUY_NOW_LINK", sBuyNowLink);
			sActivateError = GetValue(rootNode, "LICENSE/ACTIVATE_ERROR", sActivateError);
			nDriveTotalSpace = Convert.ToUInt64(GetValue(rootNode, "DRIVE_TOTAL_SPACE", nDriveTotalSpace.ToString()));
			return true;
		}

		private static string GetValue(XmlNode rootNode, string sPath, string sDefault)
		{
			XmlNode nodeTmp = rootNode.SelectSingleNode(sPath);
			return nodeTmp != null ? nodeTmp.InnerText : sDefault;
		}

		/// <summary>
		/// Writes "0" back as the activate error, so a stale code is not taken for the answer to
		/// the next request.
		/// </summary>
		public void ClearActivateError()
		{
			sActivateError = "0";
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

			XmlNode xmlError = xmlDoc.DocumentElement.SelectSingleNode("LICENSE/ACTIVATE_ERROR");
			if (xmlError != null)
			{
				xmlError.InnerText = "0";
				stm = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
				xmlDoc.Save(stm);
				stm.Close();
			}
		}
	}
}
