/*
 * Creates the single IRNASecurity object for the global scope through a native export, on first
 * read of Instance. Creation happens in the nested class's static field initializer. The empty
 * static constructor defers it to first use and lets the runtime run it once. The provider
 * singleton depends on this instance.
 */
using System;
using System.Runtime.InteropServices;
using SolviTo.Security.Interop;
using System.Web.Services.Protocols;


namespace SolviTo.Security.WebService.Utility
{
  public sealed class IRNASecuritySingleton
  {
     private const string RNA_GLOBAL_SCOPE_CLSID = "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";

//HRESULT RnaCreateSecurity(BSTR strScopeCLSID, OUT IRNASecurity ** ppIRnaSecurity);
    [DllImport("RnaDirClientUtil", CharSet=CharSet.Unicode)] 
    [return: MarshalAs(UnmanagedType.I4)] 
    private static extern int RnaCreateSecurity([MarshalAs(UnmanagedType.BStr)] string strScopeCLSID, [MarshalAs(UnmanagedType.Interface)] out IRNASecurity pIRnaSecurity);

    /// <summary>
    /// Private constructor: the class only serves as a holder for the static Instance.
    /// </summary>
    IRNASecuritySingleton()
    {}

    public static IRNASecurity Instance
    {
      get
      {
        return Nested.instance;
      }
    }

    static IRNASecurity createIRNASecurity()
    {
      IRNASecurity rnaSecurity = null;

      try
      {
        // A failing HRESULT is raised as an exception so no null instance is returned.
        int hr = RnaCreateSecurity(RNA_GLOBAL_SCOPE_CLSID, out rnaSecurity);
        Marshal.ThrowExceptionForHR(hr);
      }
      catch(Exception e)
      {
        // A failing HRESULT or a missing native library ends up here as a SOAP client fault.
        // Raised during type initialization, it leaves Instance unusable for the rest of the
        // application domain.
        throw new SoapException(e.ToString(), SoapException.ClientFaultCode);
      }

      return rnaSecurity; 
    }

    class Nested
    {
      static Nested()
      {}

      internal static readonly IRNASecurity instance = createIRNASecurity();
    }
  }
}
