namespace SolviTo.Security.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The action provider; its action groups are reached by casting it to
	/// IRNASecurityActionGroupManagement.
	/// </summary>
	[Guid("ECC93E17-FA49-41B0-B47F-3D04BEB09F76")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityActionProvider
	{
	}

	[Guid("23972FA0-0581-441A-8F86-A7D8218F4457")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IRNASecurityActionGroupManagement
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
		string[] GetSystemActionGroupNames();

		/// <summary>
		/// The group's own entry (action id 0, named after the group) comes with its actions, which
		/// are named "Group\Action".
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)]
		RNASecurityActionInfo[] GetActionsFromGroup([In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void CreateActionGroup([In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName);

		/// <summary>
		/// Replaces the group's actions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetActionsInGroup([In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)] FTSecurityActionInfo[] saActions);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveActionsFromActionGroup([In, MarshalAs(UnmanagedType.BStr)] string bstrGroupName, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)] FTSecurityActionInfo[] saActions);
	}

	/// <summary>
	/// An action as the action provider lists it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RNASecurityActionInfo
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrActionName;
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrResourceCLSID;
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrActionProvCLSID;
		public int nActionId;
	}

	/// <summary>
	/// An action by its resource, its provider and its id; also the action part of an entry.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct FTSecurityActionInfo
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrResourceCLSID;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string bstrActionProvCLSID;
		public int nActionId;
	}
}
