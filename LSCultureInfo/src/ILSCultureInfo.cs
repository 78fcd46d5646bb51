/*
 * Declares a dual COM interface converting between RFC 1766 culture names and Windows locale
 * identifiers.
 */
using System;
using System.Runtime.InteropServices;

namespace LSCultureInfo
{

	[InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("1EAF68A7-B50D-4e54-8FF0-B64F2C3E0291")]
	public interface ILSCultureInfo
	{
		int GetLcidFromRfc1766([In] string sRfc1766Name);
		string GetRfc1766FromLcid([In] int lLocaleID);
	}
}
