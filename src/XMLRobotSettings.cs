using System;
using System.Xml;

namespace JalriVo
{
	/// <summary>
	/// One ROBOT of the ROBOTS_PAGE in PTAdminSettings.xml, read under the names that
	/// CtrlSettings saves with SetRobotOption2 and SetRobotOption.
	/// </summary>
	internal class XMLRobotSettings
	{
		public string sRobot;
		public bool fEnableBinSel;
		public UInt32 nDefaultBin;
		public UInt32 nLeftBinType;
		public UInt32 nRightBinType;
		public bool fEnableKioskMode;

		public XMLRobotSettings(XmlDocument xmlDoc, XmlNode nodeRobot)
		{
			sRobot = "";
			fEnableBinSel = false;
			nDefaultBin = 0;
			nLeftBinType = 0;
			nRightBinType = 0;
			fEnableKioskMode = false;

			XmlNode nodeTmp = nodeRobot.SelectSingleNode("NAME");
			if (nodeTmp != null)
				sRobot = nodeTmp.InnerText;

			nodeTmp = nodeRobot.SelectSingleNode("BIN_SELECTION/ENABLED");
			if (nodeTmp != null)
				fEnableBinSel = Convert.ToBoolean(nodeTmp.InnerText);

			nodeTmp = nodeRobot.SelectSingleNode("BIN_SELECTION/DEFAULT_BIN");
			if (nodeTmp != null)
				nDefaultBin = Convert.ToUInt32(nodeTmp.InnerText);

			nodeTmp = nodeRobot.SelectSingleNode("BIN_SELECTION/LEFTBIN_TYPE");
			if (nodeTmp != null)
				nLeftBinType = Convert.ToUInt32(nodeTmp.InnerText);

			nodeTmp = nodeRobot.SelectSingleNode("BIN_SELECTION/RIGHTBIN_TYPE");
			if (nodeTmp != null)
				nRightBinType = Convert.ToUInt32(nodeTmp.InnerText);

			nodeTmp = nodeRobot.SelectSingleNode("KIOSK_MODE");
			if (nodeTmp != null)
				fEnableKioskMode = Convert.ToBoolean(nodeTmp.InnerText);
		}
	}
}
