namespace SolviTo.Security.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A security descriptor: a list of access control entries.
	/// </summary>
	[Guid("8EFBCBD5-A08C-41BB-A5E0-2125144DD3E8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityDescriptor
	{
		int ACECount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns the position of the new entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int AddACE([In] ref RNASecurityAceInfo pAceInfo);

		/// <summary>
		/// ppAceInfo is CoTaskMem memory holding one RNASecurityAceInfo, which the caller frees.
		/// Returns the HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[PreserveSig]
		int GetACE([In] int nPosition, out IntPtr ppAceInfo);

		/// <summary>
		/// The index RemoveACE takes for the entry at nPosition.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetACEIndex([In] int nPosition);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveACE([In] int nIndex);

		/// <summary>
		/// Shows the security server's policy dialog on this descriptor; false when the user
		/// cancels.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool ConfigurePolicy([In, MarshalAs(UnmanagedType.BStr)] string bstrScopeID, [In, Out] ref FTSecurityConfigInfo pConfigInfo, [In, MarshalAs(UnmanagedType.BStr)] string bstrObjectName);
	}

	/// <summary>
	/// One access control entry: who (account), from where (machine), what (action). GetACE hands it
	/// back in raw memory that the callers read with Marshal.PtrToStructure, so its strings, and
	/// those of its parts, are LPWStr: Mono converts those there, not BSTR.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RNASecurityAceInfo
	{
		public RNASecurityPrincipleInfo accountInfo;
		public RNASecurityPrincipleInfo machineInfo;
		public FTSecurityActionInfo actionInfo;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrActionProvCLSID;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrAuthProvCLSID;
		public int bGrant;
		public int bAudit;
		public int nInheritanceLevel;
	}

	/// <summary>
	/// The account or machine part of an entry, e.g. "All Users" or "All Computers".
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RNASecurityPrincipleInfo
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrPrincipleName;
		/// <summary>
		/// A COM BOOL: nonzero for a group.
		/// </summary>
		public int bPrincipleIsGroup;
	}

	/// <summary>
	/// What IRNASecurityDescriptor.ConfigurePolicy shows.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct FTSecurityConfigInfo
	{
		public FTSecurityAuditInfo auditInfo;
		[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)]
		public object[] saActionFilters;
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrObjDescription;
	}
}
