// Stand-in: the security server's product authentication provider
// ({C30CA8AB-3E1C-4ACE-9F03-459D0EEB5D03}), which can't be had here: logins, the accounts of each
// scope (users, groups and their members, computers) and their properties.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SolviTo.Security.Interop;

namespace ServerStandIns.Security
{
	/// <summary>
	/// The product authentication provider of one scope's server. The calls that take a scope
	/// (by CLSID or display name) work on that scope's accounts.
	/// </summary>
	public class ProductAuthenticationProvider : IRNASecurityAuthenticationProvider, ISolviToAuthenticationProvider, IFTSecurityGroupManagement
	{
		private const string FTS_AUTH_PARAM_MEMBER_TYPE = "FTS: Member Type";

		private readonly SecurityServer m_oServer;

		internal ProductAuthenticationProvider(SecurityServer oServer)
		{
			m_oServer = oServer;
		}

		#region IRNASecurityAuthenticationProvider
		/// <summary>
		/// Checks the user's password and reports the groups the user belongs to, in CoTaskMem
		/// memory that holds the records one after the other.
		/// </summary>
		public void LoginUser(string bstrUserName, string bstrPassword, string bstrScopeCLSID, out AccountLoginInfo pLoginInfo)
		{
			SecurityServer oServer	= SecurityServer.ForScope(bstrScopeCLSID);
			List<Account> oGroups	= oServer.GroupsOf(oServer.Authenticate(bstrUserName, bstrPassword));
			int nSize				= Marshal.SizeOf(typeof(RNASecurityAccountInfo));
			pLoginInfo				= new AccountLoginInfo();
			pLoginInfo.nUsersGroupsCnt	= oGroups.Count;
			pLoginInfo.pUsersGroups		= (0 == oGroups.Count) ? IntPtr.Zero : Marshal.AllocCoTaskMem(nSize * oGroups.Count);
			for (int i = 0; i < oGroups.Count; i++)
				Marshal.StructureToPtr(oGroups[i].Info(oServer.ScopeName), IntPtr.Add(pLoginInfo.pUsersGroups, i * nSize), false);
		}

		/// <summary>
		/// The group's members from nIndex on; nIndex then points past the last.
		/// </summary>
		public void GetGroupsUsers(string bstrScopeName, string bstrGroupName, ref int nIndex, out RNASecurityAccountInfo[] saAccountInfo)
		{
			SecurityServer oServer = SecurityServer.ForScopeName(bstrScopeName);
			saAccountInfo = Page(oServer, Members(oServer, bstrGroupName), ref nIndex);
		}

		public void GetComputers(string bstrScopeName, ref int nIndex, out RNASecurityAccountInfo[] saAccountInfo)
		{
			SecurityServer oServer = SecurityServer.ForScopeName(bstrScopeName);
			saAccountInfo = Page(oServer, oServer.m_oAccounts.Where(o => AccountKind.Computer == o.Kind), ref nIndex);
		}

		/// <summary>
		/// The groups of the scope's session (its last login).
		/// </summary>
		public void GetUserGroups(string bstrScopeName, ref int nIndex, out RNASecurityAccountInfo[] saAccountInfo)
		{
			SecurityServer oServer = SecurityServer.ForScopeName(bstrScopeName);
			if (null == oServer.m_oSession)
				throw new UnauthorizedAccessException("Nobody has logged in to scope " + oServer.ScopeName + ".");
			saAccountInfo = Page(oServer, oServer.GroupsOf(oServer.m_oSession.Account), ref nIndex);
		}
		#endregion

		#region ISolviToAuthenticationProvider
		public void CreateUserAccount(string bstrScopeCLSID, string bstrUserName, string bstrPassword, IPropertyBag pIPropBag)
		{
			SecurityServer oServer = SecurityServer.ForScope(bstrScopeCLSID);
			oServer.CheckNewPassword(bstrPassword);
			oServer.Create(AccountKind.User, bstrUserName, pIPropBag).m_strPassword = bstrPassword;
		}

		public void CreateUserGroupAccount(string bstrScopeCLSID, string bstrGroupName, IPropertyBag pIPropBag)
		{
			SecurityServer.ForScope(bstrScopeCLSID).Create(AccountKind.Group, bstrGroupName, pIPropBag);
		}

		public void CreateComputerAccount(string bstrScopeCLSID, string bstrComputerName, IPropertyBag pIPropBag)
		{
			SecurityServer.ForScope(bstrScopeCLSID).Create(AccountKind.Computer, bstrComputerName, pIPropBag);
		}

		/// <summary>
		/// Renames a group, a computer or (any other type) a user; the account keeps its object.
		/// </summary>
		public void RenameAccount(string bstrScopeCLSID, FTSecurityAccountObjectTypes enAccountType, string bstrOldName, string bstrNewName, IPropertyBag pIPropBag)
		{
			SecurityServer oServer	= SecurityServer.ForScope(bstrScopeCLSID);
			AccountKind enKind		= (FTSecurityAccountObjectTypes.aoaoGroup == enAccountType) ? AccountKind.Group : (FTSecurityAccountObjectTypes.aoaoComputer == enAccountType) ? AccountKind.Computer : AccountKind.User;
			Account oAccount		= oServer.FindRequired(enKind, bstrOldName);
			Account oOther			= oServer.Find(enKind, bstrNewName);
			if (null != oOther && oAccount != oOther)
				throw oServer.AlreadyExists(enKind, bstrNewName);
			oAccount.Name			= bstrNewName;
		}

		public void AddUserToGroup(string bstrScopeCLSID, string bstrUserName, string bstrGroupName)
		{
			SecurityServer oServer = SecurityServer.ForScope(bstrScopeCLSID);
			AddMember(oServer, oServer.FindRequired(AccountKind.User, bstrUserName), bstrGroupName);
		}

		/// <summary>
		/// Changes the password after checking the old one; the new one must meet the scope's
		/// minimum length, and no longer needs changing.
		/// </summary>
		public void SetUserPassword(string bstrScopeCLSID, string bstrUserName, string bstrOldPassword, string bstrNewPassword)
		{
			SecurityServer oServer	= SecurityServer.ForScope(bstrScopeCLSID);
			Account oUser			= oServer.FindRequired(AccountKind.User, bstrUserName);
			if (oUser.m_strPassword != (bstrOldPassword ?? ""))
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_INVALID_PASSWORD, "The old password of account '{0}' is not correct.", bstrUserName);
			oServer.CheckNewPassword(bstrNewPassword);
			oUser.m_strPassword				= bstrNewPassword;
			oUser.m_bPasswordExpired		= false;
			oUser.m_bMustChangePassword		= false;
		}

		/// <summary>
		/// A new bag holding the user's properties (type, locked, disabled, deactivated, display
		/// name, SID).
		/// </summary>
		public void GetUserAccountProperties(string bstrScopeCLSID, string bstrUserName, out IPropertyBag ppIPropBag)
		{
			Account oUser		= SecurityServer.ForScope(bstrScopeCLSID).FindRequired(AccountKind.User, bstrUserName);
			ppIPropBag			= new FTServiceParamsClass();
			foreach (KeyValuePair<string, object> oProperty in oUser.m_oProperties)
			{
				object oValue	= oProperty.Value;
				ppIPropBag.Write(oProperty.Key, ref oValue);
			}
		}

		public void SetUserAccountProperties(string bstrScopeCLSID, string bstrUserName, IPropertyBag pIPropBag)
		{
			SecurityServer.ForScope(bstrScopeCLSID).FindRequired(AccountKind.User, bstrUserName).ReadProperties(pIPropBag);
		}

		/// <summary>
		/// The object of this scope's computer account of that name, or null.
		/// </summary>
		public void GetSolviToComputer(string bstrComputerName, out string pbstrFTAccount)
		{
			Account oComputer	= m_oServer.Find(AccountKind.Computer, bstrComputerName);
			pbstrFTAccount		= (null == oComputer) ? null : oComputer.ObjectID;
		}
		#endregion

		#region IFTSecurityGroupManagement
		public void GetGroupsMembers(string bstrScopeCLSID, string bstrGroupName, out RNASecurityAccountInfo[] saAccountInfo)
		{
			SecurityServer oServer	= SecurityServer.ForScope(bstrScopeCLSID);
			int nIndex				= 0;
			saAccountInfo			= Page(oServer, Members(oServer, bstrGroupName), ref nIndex);
		}

		/// <summary>
		/// The bag's "FTS: Member Type" says whether the member is a group or a computer; without
		/// it the member is a user.
		/// </summary>
		public void AddMemberToGroup(string bstrScopeCLSID, string bstrMemberName, string bstrGroupName, IPropertyBag pIPropBag)
		{
			SecurityServer oServer	= SecurityServer.ForScope(bstrScopeCLSID);
			object oMemberType		= null;
			if (null != pIPropBag)
				pIPropBag.RemoteRead(FTS_AUTH_PARAM_MEMBER_TYPE, out oMemberType, null, 0, null);
			int nMemberType			= (null == oMemberType) ? 0 : Convert.ToInt32(oMemberType);
			AccountKind enKind		= ((int)FTSecurityAccountObjectTypes.aoaoGroup == nMemberType) ? AccountKind.Group : ((int)FTSecurityAccountObjectTypes.aoaoComputer == nMemberType) ? AccountKind.Computer : AccountKind.User;
			AddMember(oServer, oServer.FindRequired(enKind, bstrMemberName), bstrGroupName);
		}
		#endregion

		/// <summary>
		/// The group's direct members, services left out.
		/// </summary>
		private static IEnumerable<Account> Members(SecurityServer oServer, string strGroupName)
		{
			return oServer.FindRequired(AccountKind.Group, strGroupName).m_oMembers.Where(o => AccountKind.Service != o.Kind);
		}

		/// <summary>
		/// A member already in the group fails with FTSECURITY_E_ACCOUNT_ALREADY_EXISTS.
		/// </summary>
		private static void AddMember(SecurityServer oServer, Account oMember, string strGroupName)
		{
			Account oGroup = oServer.FindRequired(AccountKind.Group, strGroupName);
			if (oGroup.m_oMembers.Contains(oMember))
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_ACCOUNT_ALREADY_EXISTS, "'{0}' is already a member of group '{1}'.", oMember.Name, oGroup.Name);
			oGroup.m_oMembers.Add(oMember);
		}

		/// <summary>
		/// The accounts from nIndex on, as records; nIndex then points past the last.
		/// </summary>
		private static RNASecurityAccountInfo[] Page(SecurityServer oServer, IEnumerable<Account> oAccounts, ref int nIndex)
		{
			RNASecurityAccountInfo[] aInfo = oAccounts.Skip(nIndex).Select(o => o.Info(oServer.ScopeName)).ToArray();
			nIndex += aInfo.Length;
			return aInfo;
		}
	}
}
