/*
 * Exposes a native entry point that creates an IRNASecurity object for a scope.
 */
using SolviTo.Security.Interop;
using System.Runtime.InteropServices;

namespace SolviTo.Configuration.Utility.ClassLib
{
    public class RnaDirClientUtilDll
    {
        /// <summary>
        /// Returns a 32-bit native status, and the scope CLSID is passed as a BSTR.
        /// </summary>
        [DllImport("RnaDirClientUtil", CharSet = CharSet.Unicode)]
        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        public static extern int RnaCreateSecurity([MarshalAs(UnmanagedType.BStr)]string strScopeCLSID,
            [MarshalAs(UnmanagedType.Interface)]out IRNASecurity pIRnaSecurity);        
    }
}
