/*
 * Declares an IUnknown-based COM interface with one call that asks the native client to display
 * its current state.
 */
namespace SolviTo.Directory.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("9FB52857-1D34-45A4-B490-59708D01D526")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IFTDirectoryClientDiagnostics
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DisplayCurrentState();
	}
}
