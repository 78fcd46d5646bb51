// Stand-in for the directory server and its ADSI provider: binds "RNA:" and "RNA://scope/..."
// paths to the objects of an in-memory directory seeded from the data file's Directory section.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using SolviTo.Directory.Interop;

namespace ServerStandIns.Directory
{
	/// <summary>
	/// The directory of this process: its scopes (Scope elements of the Directory section, with
	/// their Object and Property elements) and its schema (the Schema element), loaded afresh
	/// whenever StandInData.Generation changes.
	/// </summary>
	public static class DirectoryServer
	{
		/// <summary>RNA_E_GETDIRITEMFROMPATHFAILED: no directory object at that path.</summary>
		public const int RNA_E_GETDIRITEMFROMPATHFAILED = unchecked((int)0x8004201D);

		/// <summary>MK_E_SYNTAX: a path of another ADSI provider than RNA:.</summary>
		public const int MK_E_SYNTAX = unchecked((int)0x800401E4);

		private const string NAMESPACE_PATH = "RNA:";
		private const string PATH_PREFIX = "RNA://";

		private static object				m_oLock			= new object();
		private static int					m_nGeneration	= -1;
		private static List<DirectoryNode>	m_listScopes;
		private static NamespaceRoot		m_oRoot;
		private static DirectorySchema		m_oSchema;

		/// <summary>
		/// What ADSI binds for the path: the namespace root for "RNA:", else a new binding of the
		/// object (DirectoryScope for a scope). A path of no object throws
		/// RNA_E_GETDIRITEMFROMPATHFAILED.
		/// </summary>
		public static object Bind(string strADsPath)
		{
			lock (m_oLock)
			{
				Load();
				if (NAMESPACE_PATH == strADsPath)
					return m_oRoot;
				if (!strADsPath.StartsWith(PATH_PREFIX, StringComparison.Ordinal))
					throw new COMException("Invalid syntax: " + strADsPath, MK_E_SYNTAX);
				string[] aNames = strADsPath.Substring(PATH_PREFIX.Length).Split('/');
				DirectoryNode oScope = m_listScopes.Find(o => String.Equals(o.Name, aNames[0], StringComparison.OrdinalIgnoreCase));
				if (null == oScope)
					throw NotFound(strADsPath);
				DirectoryNode oNode = FindAccountObject(oScope, aNames, strADsPath) ?? Find(oScope, aNames.Skip(1), strADsPath);
				return (oNode == oScope) ? new DirectoryScope(oNode) : new DirectoryObject(oNode);
			}
		}

		/// <summary>
		/// The directory's schema, which a host hands to the property grid (its FTDSchema).
		/// </summary>
		public static IFTDSchema Schema
		{
			get
			{
				lock (m_oLock)
				{
					Load();
					return m_oSchema;
				}
			}
		}

		/// <summary>
		/// The object below oFrom along the names, else RNA_E_GETDIRITEMFROMPATHFAILED for strADsPath.
		/// </summary>
		internal static DirectoryNode Find(DirectoryNode oFrom, IEnumerable<string> aNames, string strADsPath)
		{
			foreach (string strName in aNames)
			{
				oFrom = oFrom.Child(strName);
				if (null == oFrom)
					throw NotFound(strADsPath);
			}
			return oFrom;
		}

		/// <summary>
		/// For $System/$UsersAndGroups/$Users/&lt;id&gt; or .../$UserGroups/&lt;id&gt;: the object of the
		/// security server's account with that object ID, made on first use with the account's
		/// SID (null for a product account); null for any other path.
		/// </summary>
		private static DirectoryNode FindAccountObject(DirectoryNode oScope, string[] aNames, string strADsPath)
		{
			if (5 != aNames.Length || "$System" != aNames[1] || "$UsersAndGroups" != aNames[2] || ("$Users" != aNames[3] && "$UserGroups" != aNames[3]))
				return null;
			DirectoryNode oContainer = Find(oScope, aNames.Skip(1).Take(3), strADsPath);
			DirectoryNode oNode = oContainer.Child(aNames[4]);
			if (null != oNode)
				return oNode;
			ServerStandIns.Security.Account oAccount = ServerStandIns.Security.SecurityServer.ForScope(oScope.ScopeCLSID).FindAccountByObjectID(aNames[4]);
			if (null == oAccount)
				return null;
			oNode = new DirectoryNode(aNames[4], ("$Users" == aNames[3]) ? "FTUser" : "FTUserGroup", null, oContainer);
			oNode.Properties["SID"] = oAccount.SID;
			oContainer.Children.Add(oNode);
			return oNode;
		}

		private static COMException NotFound(string strADsPath)
		{
			return new COMException("The directory item could not be found: " + strADsPath, RNA_E_GETDIRITEMFROMPATHFAILED);
		}

		private static void Load()
		{
			if (m_nGeneration == StandInData.Generation)
				return;
			XmlElement oSection	= StandInData.LoadSection("Directory");
			m_listScopes		= oSection.ChildNodes.OfType<XmlElement>().Where(o => "Scope" == o.Name).Select(o => DirectoryNode.Load(o, null)).ToList();
			m_oSchema			= new DirectorySchema(oSection["Schema"]);
			m_oRoot				= new NamespaceRoot();
			m_nGeneration		= StandInData.Generation;
		}
	}
}
