// Stand-in: the failure codes of the security server that can't be had here, as its callers (the
// configuration library 009) define and test them.
using System;
using System.Runtime.InteropServices;

namespace ServerStandIns.Security
{
	/// <summary>
	/// The HRESULTs the security stand-in fails with, carried by COMExceptions as the callers'
	/// catch blocks expect them.
	/// </summary>
	internal static class SecurityErrors
	{
		public const uint FTSECURITY_E_ACCOUNT_ALREADY_EXISTS			= 0x80049005;
		public const uint FTSECURITY_E_ACCOUNT_DOESNT_EXIST				= 0x80049006;
		public const uint FTSECURITY_E_INVALID_PASSWORD					= 0x8004900E;
		public const uint FTSECURITY_E_PASSWORD_EXPIRED					= 0x8004900F;
		public const uint FTSECURITY_E_ACCOUNT_DISABLED_OR_DEACTIVATED	= 0x80049010;
		/// <summary>A new password shorter than the MinimumPasswordLength policy (009 MapCOMError).</summary>
		public const uint FTSECURITY_E_PASSWORD_WEAK					= 0x8004901E;
		public const uint FTSECURITY_E_GROUP_ALREADY_EXISTS				= 0x80049020;
		public const uint FTSECURITY_E_COMPUTER_ALREADY_EXISTS			= 0x80049022;
		public const uint FTSECURITY_E_MUST_CHANGE_PASSWORD				= 0x8004902F;
		public const uint FTSECURITY_E_ACCOUNT_LOCKED					= 0x80049046;
		/// <summary>A policy or property that isn't there (E_ADS_PROPERTY_NOT_FOUND).</summary>
		public const uint E_ADS_PROPERTY_NOT_FOUND						= 0x8000500D;
		/// <summary>A provider class id the server doesn't have.</summary>
		public const uint REGDB_E_CLASSNOTREG							= 0x80040154;

		/// <summary>
		/// The COMException carrying nHResult, with the formatted message.
		/// </summary>
		public static COMException Fail(uint nHResult, string strFormat, params object[] aArgs)
		{
			return new COMException(String.Format(strFormat, aArgs), unchecked((int)nHResult));
		}
	}
}
