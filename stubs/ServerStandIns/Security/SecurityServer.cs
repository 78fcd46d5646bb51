// Stand-in: the security server of one scope (what RnaDirClientUtil's RnaCreateSecurity hands out
// as IRNASecurity), which can't be had here: its accounts, logins and tokens, system policies and
// action groups, seeded from the <Security> section of StandInData.xml and kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using SolviTo.Security.Interop;

namespace ServerStandIns.Security
{
	/// <summary>
	/// The security server of one scope: IRNASecurity, and IRNASecurityProviders for its
	/// providers. One per scope, made afresh from the seed data whenever StandInData.Generation
	/// changes.
	/// </summary>
	public class SecurityServer : IRNASecurity, IRNASecurityProviders
	{
		public const string FTS_WINDOWS_AUTHENTICATION_PROV_CLSID		= "{B05142B7-60C0-469C-AD72-C8237DA73CC8}";
		public const string FTS_SOLVITO_AUTHENTICATION_PROV_CLSID	= "{C30CA8AB-3E1C-4ACE-9F03-459D0EEB5D03}";
		public const string FTS_SOLVITO_ACTION_PROV_CLSID			= "{C83467EB-B9F9-4C87-9FEA-57062FA21F05}";

		private static readonly object						m_oLoadLock		= new object();
		private static int									m_nGeneration	= -1;
		private static Dictionary<string, SecurityServer>	m_oServers		= null;

		internal readonly List<Account>						m_oAccounts		= new List<Account>();
		private readonly Dictionary<string, SecurityToken>	m_oTokens		= new Dictionary<string, SecurityToken>();
		private readonly Dictionary<string, object>			m_oPolicies		= new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private readonly ActionProvider						m_oActionProvider;
		private readonly ProductAuthenticationProvider		m_oProductProvider;
		private readonly WindowsAuthenticationProvider		m_oWindowsProvider	= new WindowsAuthenticationProvider();

		/// <summary>
		/// The token of the scope's last login: the session whose groups GetUserGroups lists (each
		/// caller hands a login's token to the directory's SetSecurityToken right after it).
		/// </summary>
		internal SecurityToken								m_oSession		= null;

		private SecurityServer(XmlElement oScope, XmlElement oSection)
		{
			ScopeCLSID	= oScope.GetAttribute("clsid");
			ScopeName	= oScope.GetAttribute("name");
			foreach (XmlElement oPolicy in oSection.SelectNodes("Policy"))
			{
				TypeCode enType = (TypeCode)Enum.Parse(typeof(TypeCode), oPolicy.GetAttribute("type"));
				m_oPolicies[oPolicy.GetAttribute("group") + "\\" + oPolicy.GetAttribute("name")] = Convert.ChangeType(oPolicy.GetAttribute("value"), enType);
			}
			foreach (XmlElement oElement in oScope.ChildNodes.OfType<XmlElement>())
			{
				Account oAccount					= new Account((AccountKind)Enum.Parse(typeof(AccountKind), oElement.Name), oElement.GetAttribute("name"));
				oAccount.m_strPassword				= oElement.GetAttribute("password");
				oAccount.m_bPasswordExpired			= "true" == oElement.GetAttribute("expired");
				oAccount.m_bMustChangePassword		= "true" == oElement.GetAttribute("mustChange");
				oAccount.m_oProperties[Account.FTS_AUTH_PARAM_ACCOUNT_LOCKED]		= "true" == oElement.GetAttribute("locked");
				oAccount.m_oProperties[Account.FTS_AUTH_PARAM_ACCOUNT_DISABLED]		= "true" == oElement.GetAttribute("disabled");
				oAccount.m_oProperties[Account.FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED]	= "true" == oElement.GetAttribute("deactivated");
				if (oElement.HasAttribute("displayName"))
					oAccount.m_oProperties[Account.FTS_AUTH_PARAM_DISPLAY_NAME]		= oElement.GetAttribute("displayName");
				if (oElement.HasAttribute("sid"))
				{
					oAccount.m_oProperties[Account.FTS_AUTH_PARAM_SID]				= oElement.GetAttribute("sid");
					oAccount.m_oProperties[Account.FTS_AUTH_PARAM_ACCOUNT_TYPE]		= (int)FTSecurityAccountTypes.faAccountTypeWindowsIntegrated;
				}
				foreach (XmlElement oMember in oElement.SelectNodes("Member"))
					oAccount.m_oMembers.Add(m_oAccounts.Find(o => String.Equals(o.Name, oMember.GetAttribute("name"), StringComparison.OrdinalIgnoreCase)) ?? throw new XmlException("No account " + oMember.GetAttribute("name") + " declared before group " + oAccount.Name));
				m_oAccounts.Add(oAccount);
			}
			m_oActionProvider	= new ActionProvider(oSection.SelectNodes("ActionGroup"));
			m_oProductProvider	= new ProductAuthenticationProvider(this);
		}

		public string ScopeCLSID { get; private set; }

		/// <summary>
		/// The scope's display name (NETWORK, LOCAL), which the providers' list calls take.
		/// </summary>
		public string ScopeName { get; private set; }

		/// <summary>
		/// The security server of the scope; the CLSID is compared without regard to case, with or
		/// without braces.
		/// </summary>
		public static SecurityServer ForScope(string strScopeCLSID)
		{
			SecurityServer oServer;
			if (!Servers().TryGetValue(ScopeKey(strScopeCLSID), out oServer))
				throw new ArgumentException("The security server knows no scope " + strScopeCLSID + ".");
			return oServer;
		}

		/// <summary>
		/// The security server of the scope with this display name (without regard to case).
		/// </summary>
		internal static SecurityServer ForScopeName(string strScopeName)
		{
			foreach (SecurityServer oServer in Servers().Values)
				if (String.Equals(oServer.ScopeName, strScopeName, StringComparison.OrdinalIgnoreCase))
					return oServer;
			throw new ArgumentException("The security server knows no scope named " + strScopeName + ".");
		}

		private static Dictionary<string, SecurityServer> Servers()
		{
			lock (m_oLoadLock)
			{
				if (m_nGeneration != StandInData.Generation || null == m_oServers)
				{
					int nGeneration										= StandInData.Generation;
					XmlElement oSection									= StandInData.LoadSection("Security");
					Dictionary<string, SecurityServer> oServers			= new Dictionary<string, SecurityServer>();
					foreach (XmlElement oScope in oSection.SelectNodes("Scope"))
						oServers[ScopeKey(oScope.GetAttribute("clsid"))]	= new SecurityServer(oScope, oSection);
					m_oServers		= oServers;
					m_nGeneration	= nGeneration;
				}
				return m_oServers;
			}
		}

		private static string ScopeKey(string strScopeCLSID)
		{
			return (strScopeCLSID ?? "").Trim().Trim('{', '}').ToUpperInvariant();
		}

		/// <summary>
		/// For the directory stand-in, which shows each account as an object named by its ObjectID
		/// under $System/$UsersAndGroups: that account, or null.
		/// </summary>
		public Account FindAccountByObjectID(string strObjectID)
		{
			return m_oAccounts.Find(o => String.Equals(o.ObjectID, strObjectID, StringComparison.OrdinalIgnoreCase));
		}

		internal Account Find(AccountKind enKind, string strName)
		{
			return m_oAccounts.Find(o => enKind == o.Kind && String.Equals(o.Name, strName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The account, or FTSECURITY_E_ACCOUNT_DOESNT_EXIST.
		/// </summary>
		internal Account FindRequired(AccountKind enKind, string strName)
		{
			return Find(enKind, strName) ?? throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_ACCOUNT_DOESNT_EXIST, "The {0} account '{1}' does not exist in scope {2}.", enKind.ToString().ToLowerInvariant(), strName, ScopeName);
		}

		/// <summary>
		/// A new account; one of the same kind and name fails with that kind's ALREADY_EXISTS.
		/// </summary>
		internal Account Create(AccountKind enKind, string strName, IPropertyBag oiPropertyBag)
		{
			if (null != Find(enKind, strName))
				throw AlreadyExists(enKind, strName);
			Account oAccount = new Account(enKind, strName);
			oAccount.ReadProperties(oiPropertyBag);
			m_oAccounts.Add(oAccount);
			return oAccount;
		}

		/// <summary>
		/// FTSECURITY_E_GROUP_ALREADY_EXISTS, _COMPUTER_ALREADY_EXISTS or _ACCOUNT_ALREADY_EXISTS.
		/// </summary>
		internal COMException AlreadyExists(AccountKind enKind, string strName)
		{
			uint nHResult = (AccountKind.Group == enKind) ? SecurityErrors.FTSECURITY_E_GROUP_ALREADY_EXISTS : (AccountKind.Computer == enKind) ? SecurityErrors.FTSECURITY_E_COMPUTER_ALREADY_EXISTS : SecurityErrors.FTSECURITY_E_ACCOUNT_ALREADY_EXISTS;
			return SecurityErrors.Fail(nHResult, "The {0} account '{1}' already exists in scope {2}.", enKind.ToString().ToLowerInvariant(), strName, ScopeName);
		}

		/// <summary>
		/// The user whose password this is; a locked, unknown, disabled or deactivated account, a
		/// wrong password, and an expired password or one that must be changed fail with their
		/// FTSECURITY_E_ codes.
		/// </summary>
		internal Account Authenticate(string strUserName, string strPassword)
		{
			Account oUser = FindRequired(AccountKind.User, strUserName);
			if (oUser.Flag(Account.FTS_AUTH_PARAM_ACCOUNT_LOCKED))
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_ACCOUNT_LOCKED, "The account '{0}' is locked.", strUserName);
			if (oUser.m_strPassword != (strPassword ?? ""))
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_INVALID_PASSWORD, "The password of account '{0}' is not correct.", strUserName);
			if (oUser.Flag(Account.FTS_AUTH_PARAM_ACCOUNT_DISABLED) || oUser.Flag(Account.FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED))
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_ACCOUNT_DISABLED_OR_DEACTIVATED, "The account '{0}' is disabled or deactivated.", strUserName);
			if (oUser.m_bPasswordExpired)
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_PASSWORD_EXPIRED, "The password of account '{0}' has expired and must be changed.", strUserName);
			if (oUser.m_bMustChangePassword)
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_MUST_CHANGE_PASSWORD, "The password of account '{0}' must be changed before the first login.", strUserName);
			return oUser;
		}

		/// <summary>
		/// A new token for the account, which becomes the scope's session.
		/// </summary>
		internal SecurityToken Issue(Account oAccount)
		{
			SecurityToken oToken				= new SecurityToken(this, oAccount, Guid.NewGuid().ToString("N"));
			m_oTokens[oToken.ToString()]		= oToken;
			m_oSession							= oToken;
			return oToken;
		}

		/// <summary>
		/// The groups the account belongs to, directly or through other groups.
		/// </summary>
		internal List<Account> GroupsOf(Account oAccount)
		{
			List<Account> oGroups = new List<Account>();
			for (int i = -1; i < oGroups.Count; i++)
			{
				Account oMember = (i < 0) ? oAccount : oGroups[i];
				foreach (Account oGroup in m_oAccounts)
					if (AccountKind.Group == oGroup.Kind && oGroup.m_oMembers.Contains(oMember) && !oGroups.Contains(oGroup))
						oGroups.Add(oGroup);
			}
			return oGroups;
		}

		/// <summary>
		/// The minimum length of a new password (policy $SecurityPolicies\MinimumPasswordLength);
		/// a shorter one fails with FTSECURITY_E_PASSWORD_WEAK.
		/// </summary>
		internal void CheckNewPassword(string strPassword)
		{
			object oMinimum;
			if (m_oPolicies.TryGetValue("$SecurityPolicies\\MinimumPasswordLength", out oMinimum) && (strPassword ?? "").Length < Convert.ToInt32(oMinimum))
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_PASSWORD_WEAK, "The password must be at least {0} characters long.", oMinimum);
		}

		/// <summary>
		/// A value of a system policy container, or E_ADS_PROPERTY_NOT_FOUND.
		/// </summary>
		internal object Policy(string strPolicyGroup, string strPolicyName)
		{
			object oValue;
			if (!m_oPolicies.TryGetValue(strPolicyGroup + "\\" + strPolicyName, out oValue))
				throw SecurityErrors.Fail(SecurityErrors.E_ADS_PROPERTY_NOT_FOUND, "Scope {0} has no policy {1} in {2}.", ScopeName, strPolicyName, strPolicyGroup);
			return oValue;
		}

		#region IRNASecurity
		/// <summary>
		/// A token this scope's server issued; any other string is refused (E_INVALIDARG).
		/// </summary>
		public IRNASecurityToken TokenFromString(string bstrToken)
		{
			SecurityToken oToken;
			if (null == bstrToken || !m_oTokens.TryGetValue(bstrToken, out oToken))
				throw new ArgumentException("The security token is not one that scope " + ScopeName + " issued.");
			return oToken;
		}

		public IRNASecurityDescriptor CreateSecurityDescriptor()
		{
			return new SecurityDescriptor();
		}
		#endregion

		#region IRNASecurityProviders
		/// <summary>
		/// The Windows or the product authentication provider; another class id is not registered.
		/// </summary>
		public IRNASecurityAuthenticationProvider GetAuthenticationProviderFromClassID(Guid clsidProvider)
		{
			if (new Guid(FTS_WINDOWS_AUTHENTICATION_PROV_CLSID) == clsidProvider)
				return m_oWindowsProvider;
			if (new Guid(FTS_SOLVITO_AUTHENTICATION_PROV_CLSID) == clsidProvider)
				return m_oProductProvider;
			throw SecurityErrors.Fail(SecurityErrors.REGDB_E_CLASSNOTREG, "No authentication provider {0:B}.", clsidProvider);
		}

		public IRNASecurityActionProvider GetActionProviderFromClassID(Guid clsidProvider)
		{
			if (new Guid(FTS_SOLVITO_ACTION_PROV_CLSID) == clsidProvider)
				return m_oActionProvider;
			throw SecurityErrors.Fail(SecurityErrors.REGDB_E_CLASSNOTREG, "No action provider {0:B}.", clsidProvider);
		}
		#endregion
	}
}
