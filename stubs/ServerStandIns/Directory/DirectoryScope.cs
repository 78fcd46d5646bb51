// Stand-in for the directory server's scope objects (RNA://$Global, RNA://$Local): the scope's
// backup, its security descriptor conversions and its data update, besides IADs.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using SolviTo.Directory.Interop;
using SolviTo.Security.Interop;
using ServerStandIns.Security;

namespace ServerStandIns.Directory
{
	/// <summary>
	/// A scope bound through its ADsPath. Security descriptors travel packed as a byte array: the
	/// descriptor's entries (IRNASecurityDescriptor.GetACE) serialized as XML.
	/// </summary>
	public class DirectoryScope : DirectoryObject, IRnaScope, IRnaScopeInternal, IFTDDataUpdateInternal
	{
		/// <summary>
		/// The settings IFTDDataUpdateInternal.DataUpdate takes from its property bag and keeps on
		/// the scope's policy container.
		/// </summary>
		private static readonly string[] DATA_UPDATE_SETTINGS = { "DefaultSecuritySetting", "DataPath", "PreviouslyConfigured", "TransactChanges", "ForceRestoreEvent" };
		private const string POLICIES_PATH = "$System/$Policies";

		private static XmlSerializer m_oAceSerializer = new XmlSerializer(typeof(RNASecurityAceInfo[]));

		internal DirectoryScope(DirectoryNode oNode) : base(oNode)
		{
		}

		/// <summary>
		/// Writes the scope, its objects and their committed properties to bstrBackupFilePath, in
		/// the data file's Directory format.
		/// </summary>
		public void Backup(tagFTDirectoryBackupRestoreArchiveType archiveType, string bstrBackupFilePath, string bstrApplicationName)
		{
			if (tagFTDirectoryBackupRestoreArchiveType.RNA_BACKUP_SCOPE != archiveType)
				throw new NotImplementedException();
			XmlWriterSettings oSettings = new XmlWriterSettings();
			oSettings.Indent = true;
			using (XmlWriter oWriter = XmlWriter.Create(bstrBackupFilePath, oSettings))
			{
				oWriter.WriteStartElement("Directory");
				m_oNode.Save(oWriter);
				oWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Keeps the data update's settings as properties of the scope's $System/$Policies.
		/// </summary>
		public void DataUpdate(IPropertyBag pIPropertyBag)
		{
			DirectoryNode oPolicies = DirectoryServer.Find(m_oNode, POLICIES_PATH.Split('/'), ADsPath + "/" + POLICIES_PATH);
			foreach (string strSetting in DATA_UPDATE_SETTINGS)
			{
				object oValue;
				pIPropertyBag.RemoteRead(strSetting, out oValue, null, 0, null);
				if (null != oValue)
					oPolicies.Properties[strSetting] = oValue;
			}
		}

		public void RnaSDObjectToSafeArray(object vObject, out object pvValue)
		{
			pvValue = PackDescriptor((IRNASecurityDescriptor)vObject);
		}

		public void RnaSDSafeArrayToObject(object vValue, out object pvObject)
		{
			pvObject = UnpackDescriptor((byte[])vValue, m_oNode.ScopeCLSID);
		}

		public void BindByGuid(Guid guidDirectoryID, Guid guidObjectID, ref Guid riid, out IntPtr ppv) { throw new NotImplementedException(); }
		public void AddSchemaClass(uint dwCount, string[] pzsFTDObjects, string[] psztrFTDStrings) { throw new NotImplementedException(); }
		public void AddSchemaFiles(string pzsFTDObjectsFile, string pszFTDStringsFile) { throw new NotImplementedException(); }

		/// <summary>
		/// The descriptor's entries, packed.
		/// </summary>
		internal static byte[] PackDescriptor(IRNASecurityDescriptor oDescriptor)
		{
			RNASecurityAceInfo[] aAces = new RNASecurityAceInfo[oDescriptor.ACECount];
			for (int i = 0; i < aAces.Length; i++)
			{
				IntPtr pAce;
				Marshal.ThrowExceptionForHR(oDescriptor.GetACE(i, out pAce));
				aAces[i] = (RNASecurityAceInfo)Marshal.PtrToStructure(pAce, typeof(RNASecurityAceInfo));
				Marshal.FreeCoTaskMem(pAce);
			}
			using (MemoryStream oStream = new MemoryStream())
			{
				m_oAceSerializer.Serialize(oStream, aAces);
				return oStream.ToArray();
			}
		}

		/// <summary>
		/// A new descriptor of the scope's security server holding the packed entries.
		/// </summary>
		internal static IRNASecurityDescriptor UnpackDescriptor(byte[] aPacked, string strScopeCLSID)
		{
			IRNASecurity oSecurity = SecurityServer.ForScope(strScopeCLSID);
			IRNASecurityDescriptor oDescriptor = oSecurity.CreateSecurityDescriptor();
			foreach (RNASecurityAceInfo oAce in (RNASecurityAceInfo[])m_oAceSerializer.Deserialize(new MemoryStream(aPacked)))
			{
				RNASecurityAceInfo oEntry = oAce;
				oDescriptor.AddACE(ref oEntry);
			}
			return oDescriptor;
		}
	}
}
