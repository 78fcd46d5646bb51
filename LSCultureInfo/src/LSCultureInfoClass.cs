/*
 * Implements the COM-visible conversion by building a CultureInfo with user overrides off, then
 * reading its LCID or Name.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;

namespace LSCultureInfo
{
    [ClassInterface(ClassInterfaceType.None), Guid("19B4AC2A-2137-456e-A8ED-B41191337CEB")]
    public class LSCultureInfoClass : ILSCultureInfo
    {
        public LSCultureInfoClass()
        {}

        public int GetLcidFromRfc1766(string sRfc1766Name)
        {
            CultureInfo ci = new CultureInfo(sRfc1766Name, false);
            return ci.LCID;
        }

        public string GetRfc1766FromLcid(int lLocaleID)
		{
			// LCID 1034 skips CultureInfo entirely and gets this fixed name.
			if (lLocaleID == 1034)
            {
			    return "es-ES_tradnl";
            }

			CultureInfo ci = new CultureInfo(lLocaleID, false);
            return ci.Name;
		}
	}
}
