namespace SolviTo.Security.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The security server of one scope, as RnaCreateSecurity hands it out. The same object also
	/// answers IRNASecurityProviders.
	/// </summary>
	[Guid("9D835396-6F22-4AE9-AF8E-A5EA0ED8312C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurity
	{
		/// <summary>
		/// Turns the string form of a token (IRNASecurityToken.ToString) back into the token.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRNASecurityToken TokenFromString([In, MarshalAs(UnmanagedType.BStr)] string bstrToken);

		/// <summary>
		/// A new, empty descriptor; it is stored on a directory object as its "Security Descriptor"
		/// property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRNASecurityDescriptor CreateSecurityDescriptor();
	}

	/// <summary>
	/// A logged-in identity in one scope.
	/// </summary>
	[Guid("8CCCAA87-524D-4060-B882-F1BF151E7176")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityToken
	{
		/// <summary>
		/// The token's string form, which IFTOpenDSObject.SetSecurityToken and
		/// IRNASecurity.TokenFromString take. It is a member of the interface, not Object.ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToString();

		/// <summary>
		/// The group name is either bare ("$Administrators") or qualified with the scope display
		/// name ("Network\$Administrators").
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool IsUserInGroup([In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName);
	}

	/// <summary>
	/// The interface of RNASecurityLoginClass. A failed login throws a COMException carrying the
	/// FTSECURITY_E_ code (password expired, account locked, ...).
	/// </summary>
	[Guid("E68CC1B3-8260-44BE-8256-16DB8C6A1D0C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityLogin
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRNASecurityToken LoginSpecificUser([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);

		/// <summary>
		/// The token of the user running the process. The scope CLSID is passed by reference; the
		/// callers pass false for bPromptForLogin.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRNASecurityToken GetCurrentUser([In, Out, MarshalAs(UnmanagedType.BStr)] ref string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.VariantBool)] bool bPromptForLogin);

		/// <summary>
		/// Logs in the privileged service named by bstrServiceIdentifier (for example
		/// "$FTDInstallClient").
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRNASecurityToken LoginService([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrServiceIdentifier);
	}

	/// <summary>
	/// Providers by class id: the Windows and product authentication providers and the action
	/// provider.
	/// </summary>
	[Guid("44A67BA9-C319-41A1-997A-641C4136C797")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityProviders
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRNASecurityAuthenticationProvider GetAuthenticationProviderFromClassID([In] Guid clsidProvider);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRNASecurityActionProvider GetActionProviderFromClassID([In] Guid clsidProvider);
	}

	/// <summary>
	/// The interface of FTPolicyClass.
	/// </summary>
	[Guid("9DBCEA02-9752-4C4E-A197-4615F73A1249")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IFTPolicy
	{
		/// <summary>
		/// Reads one value of a system policy container of the scope, e.g. "MinimumPasswordLength"
		/// of "$SecurityPolicies", which comes back as a short.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSystemPolicy([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, [In, MarshalAs(UnmanagedType.BStr)] string bstrPolicyGroup, [In, MarshalAs(UnmanagedType.BStr)] string bstrPolicyName, [MarshalAs(UnmanagedType.Struct)] out object pvValue);
	}
}
