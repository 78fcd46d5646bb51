// Stand-in: an account of the security server that can't be had here (a user, a group, a computer
// or a privileged service of one scope), with the properties its callers read and write.
using System;
using System.Collections.Generic;
using SolviTo.Security.Interop;

namespace ServerStandIns.Security
{
	/// <summary>
	/// What an account is.
	/// </summary>
	public enum AccountKind
	{
		User,
		Group,
		Computer,
		/// <summary>A privileged service (IRNASecurityLogin.LoginService); never listed as a member.</summary>
		Service,
	}

	/// <summary>
	/// One account of a scope. Its properties travel in property bags under the "FTS: ..." names;
	/// the password and its state are the server's own.
	/// </summary>
	public class Account
	{
		public const string FTS_AUTH_PARAM_ACCOUNT_LOCKED		= "FTS: Account Locked";
		public const string FTS_AUTH_PARAM_ACCOUNT_DISABLED		= "FTS: Account Disabled";
		public const string FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED	= "FTS: Account Deactivated";
		public const string FTS_AUTH_PARAM_ACCOUNT_TYPE			= "FTS: Account Type";
		public const string FTS_AUTH_PARAM_DISPLAY_NAME			= "FTS: Display Name";
		public const string FTS_AUTH_PARAM_SID					= "FTS: SID";

		/// <summary>
		/// The properties an account keeps from the bags it is created or changed with.
		/// </summary>
		internal static readonly string[] PROPERTY_NAMES = { FTS_AUTH_PARAM_ACCOUNT_LOCKED, FTS_AUTH_PARAM_ACCOUNT_DISABLED, FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED, FTS_AUTH_PARAM_ACCOUNT_TYPE, FTS_AUTH_PARAM_DISPLAY_NAME, FTS_AUTH_PARAM_SID };

		internal readonly Dictionary<string, object>	m_oProperties	= new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		/// <summary>A group's direct members.</summary>
		internal readonly List<Account>				m_oMembers		= new List<Account>();
		internal string								m_strPassword	= "";
		internal bool								m_bPasswordExpired;
		internal bool								m_bMustChangePassword;

		internal Account(AccountKind enKind, string strName)
		{
			Kind		= enKind;
			Name		= strName;
			ObjectID	= Guid.NewGuid().ToString("B").ToUpperInvariant();
			m_oProperties[FTS_AUTH_PARAM_ACCOUNT_TYPE]			= 0;
			m_oProperties[FTS_AUTH_PARAM_ACCOUNT_LOCKED]		= false;
			m_oProperties[FTS_AUTH_PARAM_ACCOUNT_DISABLED]		= false;
			m_oProperties[FTS_AUTH_PARAM_ACCOUNT_DEACTIVATED]	= false;
		}

		public AccountKind Kind { get; private set; }

		public string Name { get; internal set; }

		/// <summary>
		/// The name of the account's object under $System/$UsersAndGroups ($Users, $UserGroups).
		/// </summary>
		public string ObjectID { get; private set; }

		/// <summary>
		/// The Windows SID of a Windows-linked account, or null.
		/// </summary>
		public string SID
		{
			get { return Property(FTS_AUTH_PARAM_SID) as string; }
		}

		internal object Property(string strName)
		{
			object oValue;
			return m_oProperties.TryGetValue(strName, out oValue) ? oValue : null;
		}

		internal bool Flag(string strName)
		{
			object oValue = Property(strName);
			return null != oValue && Convert.ToBoolean(oValue);
		}

		/// <summary>
		/// Takes the account properties the bag holds; the others stay as they are.
		/// </summary>
		internal void ReadProperties(IPropertyBag oiPropertyBag)
		{
			if (null == oiPropertyBag)
				return;
			foreach (string strName in PROPERTY_NAMES)
			{
				object oValue;
				oiPropertyBag.RemoteRead(strName, out oValue, null, 0, null);
				if (null != oValue)
					m_oProperties[strName] = (oValue is Enum) ? Convert.ToInt32(oValue) : oValue;
			}
		}

		/// <summary>
		/// The account as the providers list it; a computer's display name is the scope display
		/// name, a separator and its name.
		/// </summary>
		internal RNASecurityAccountInfo Info(string strScopeName)
		{
			RNASecurityAccountInfo oInfo	= new RNASecurityAccountInfo();
			oInfo.bstrAccountName			= Name;
			oInfo.bstrAccountDisplayName	= (AccountKind.Computer == Kind) ? strScopeName + "\\" + Name : (Property(FTS_AUTH_PARAM_DISPLAY_NAME) as string ?? Name);
			oInfo.bstrObjectID				= ObjectID;
			oInfo.bAccountIsGroup			= (AccountKind.Group == Kind) ? 1 : 0;
			return oInfo;
		}
	}
}
