namespace SolviTo.Security.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// An authentication provider. The list calls take a scope display name and an index passed
	/// by reference, so the callee can update it between calls.
	/// </summary>
	[Guid("58A30EAA-656D-4202-957C-3278723D416F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityAuthenticationProvider
	{
		/// <summary>
		/// pLoginInfo.pUsersGroups points to pLoginInfo.nUsersGroupsCnt RNASecurityAccountInfo
		/// records laid out one after the other: the groups the user belongs to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoginUser([In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, out AccountLoginInfo pLoginInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetGroupsUsers([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeName, [In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName, [In, Out] ref int nIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)] out RNASecurityAccountInfo[] saAccountInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetComputers([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeName, [In, Out] ref int nIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)] out RNASecurityAccountInfo[] saAccountInfo);

		/// <summary>
		/// The groups of the user whose token the provider was reached through.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetUserGroups([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeName, [In, Out] ref int nIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)] out RNASecurityAccountInfo[] saAccountInfo);
	}

	/// <summary>
	/// The account management of the product authentication provider; the same object answers
	/// IRNASecurityAuthenticationProvider and IFTSecurityGroupManagement. Calls take a scope CLSID.
	/// Account properties travel in a property bag under the "FTS: ..." names.
	/// </summary>
	[Guid("CE6948E9-A462-4330-88FC-342A3686F9EB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface ISolviToAuthenticationProvider
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CreateUserAccount([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.Interface)] IPropertyBag pIPropBag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void CreateUserGroupAccount([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName, [In, MarshalAs(UnmanagedType.Interface)] IPropertyBag pIPropBag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void CreateComputerAccount([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrComputerName, [In, MarshalAs(UnmanagedType.Interface)] IPropertyBag pIPropBag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RenameAccount([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In] FTSecurityAccountObjectTypes enAccountType, [In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName, [In, MarshalAs(UnmanagedType.Interface)] IPropertyBag pIPropBag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddUserToGroup([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetUserPassword([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrOldPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewPassword);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetUserAccountProperties([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [MarshalAs(UnmanagedType.Interface)] out IPropertyBag ppIPropBag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetUserAccountProperties([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.Interface)] IPropertyBag pIPropBag);

		/// <summary>
		/// The account of a computer given by its Windows name; null, without an exception, when
		/// there is none.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSolviToComputer([In, MarshalAs(UnmanagedType.BStr)] string bstrComputerName, [MarshalAs(UnmanagedType.BStr)] out string pbstrFTAccount);
	}

	/// <summary>
	/// The Windows authentication provider, reached by casting the provider its class id gives.
	/// </summary>
	[Guid("45AD2BD1-68CD-4CA5-B348-C3F30B32C30D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityWindowsAuthenticationProvider
	{
		/// <summary>
		/// The name of this computer, with its domain.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetComputerName([MarshalAs(UnmanagedType.BStr)] out string pbstrComputerName);
	}

	[Guid("0CAF81B5-F44A-4936-BD4E-55EE56FDA2AB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IFTSecurityGroupManagement
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetGroupsMembers([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)] out RNASecurityAccountInfo[] saAccountInfo);

		/// <summary>
		/// The bag says what the member is ("FTS: Member Type", "FTS: Group Type").
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddMemberToGroup([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrMemberName, [In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName, [In, MarshalAs(UnmanagedType.Interface)] IPropertyBag pIPropBag);
	}

	/// <summary>
	/// One account (user, group or computer). Its strings are LPWStr, not BSTR: LoginUser hands the
	/// records back in raw memory that the callers read with Marshal.PtrToStructure, and Mono
	/// converts LPWStr fields there but not BSTR ones.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RNASecurityAccountInfo
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrAccountName;
		/// <summary>
		/// For a computer, the scope display name, a separator and the computer name.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrAccountDisplayName;
		/// <summary>
		/// The name of the account's object under $System/$UsersAndGroups.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrObjectID;
		/// <summary>
		/// A COM BOOL: nonzero for a group.
		/// </summary>
		public int bAccountIsGroup;
	}

	/// <summary>
	/// What IRNASecurityAuthenticationProvider.LoginUser reports.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct AccountLoginInfo
	{
		public int nUsersGroupsCnt;
		public IntPtr pUsersGroups;
	}

	/// <summary>
	/// The value of the "FTS: Account Type" property; a product account carries another value.
	/// </summary>
	public enum FTSecurityAccountTypes
	{
		faAccountTypeWindowsIntegrated = 1,
	}

	public enum FTSecurityAccountObjectTypes
	{
		aoaoGroup = 1,
		aoaoComputer = 2,
	}
}
