/*
 * Asks a native COM component whether a scope, identified by its class GUID, is configured, and
 * returns the answer as an int out value.
 */
namespace SolviTo.Directory.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("1DDE6DEB-F677-443E-93F9-E46B6F565212")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IFTDScopeConfiguration
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IsScopeConfigured([In] Guid guidScopeCLSID, out int pbScopeConfigured);
	}
}
