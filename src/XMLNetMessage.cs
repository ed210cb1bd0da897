using System;
using System.IO;
using System.Xml;

namespace JalriVo
{
	/// <summary>
	/// A request to the job server's service. SendMessage writes it as Message.ptmsg into this
	/// client's folder of the server's share, where the service takes it.
	/// </summary>
	internal class XMLNetMessage
	{
		public MessageTypes dwMessageType;
		public string sClient;
		public UInt32 dwParam;
		public string sParam;

		public XMLNetMessage()
		{
			dwMessageType = MessageTypes.MSG_NONE;
			sClient = Environment.MachineName;
			dwParam = 0;
			sParam = "";
		}

		/// <summary>
		/// sServer is the server as \\SERVER. Throws when the share cannot be written.
		/// </summary>
		public void SendMessage(string sServer)
		{
			string sFolder = sServer + "\\BRIROTECJobs\\Clients\\" + sClient;
			if (!Directory.Exists(sFolder))
			{
				Directory.CreateDirectory(sFolder);
			}

			// The message kind is sent as its number.
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "no"));
			XmlElement rootNode = xmlDoc.CreateElement("NET_MESSAGE");
			xmlDoc.AppendChild(rootNode);
			AddValue(rootNode, "MESSAGE_TYPE", ((int)dwMessageType).ToString());
			AddValue(rootNode, "CLIENT", sClient);
			AddValue(rootNode, "PARAM", dwParam.ToString());
			AddValue(rootNode, "SPARAM", sParam);

			FileStream stm = new FileStream(sFolder + "\\Message.ptmsg", FileMode.Create, FileAccess.Write, FileShare.Read);
			xmlDoc.Save(stm);
			stm.Close();
		}

		private static void AddValue(XmlElement rootNode, string sName, string sValue)
		{
			XmlElement xmlOption = rootNode.OwnerDocument.CreateElement(sName);
			xmlOption.AppendChild(rootNode.OwnerDocument.CreateTextNode(sValue));
			rootNode.AppendChild(xmlOption);
		}
	}
}
