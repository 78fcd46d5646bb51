/*
 * Lazily creates one shared authentication provider per application domain. Reading Instance first
 * touches the nested class, whose static field runs createProvider. The empty static constructor
 * keeps that initialization from happening before first use. The provider is found through the
 * shared IRNASecurity singleton by the provider's class ID.
 */
using System;
using SolviTo.Security.Interop;
using System.Web.Services.Protocols;

namespace SolviTo.Security.WebService.Utility
{
  public sealed class IRNASecurityAuthenticationProviderSingleton
  {
    private const string FTS_SOLVITO_AUTHENTICATION_PROV_CLSID = "{C30CA8AB-3E1C-4ACE-9F03-459D0EEB5D03}";

    IRNASecurityAuthenticationProviderSingleton()
    {}

    public static IRNASecurityAuthenticationProvider Instance
    {
      get
      {
        return Nested.instance;
      }
    }

    static IRNASecurityAuthenticationProvider createProvider()
    {
      IRNASecurityAuthenticationProvider provider = null;

      try
      {
        // Retrieve the SolviTo Authentication Provider Interface by using the CLSID of the 
        // SolviTo Authentication Provider.
        IRNASecurity rnaSecurity = IRNASecuritySingleton.Instance;
        // If the object lacks this interface, "as" yields null and the next call throws. That
        // exception is caught below and rethrown as a SOAP fault.
        IRNASecurityProviders provs = rnaSecurity as IRNASecurityProviders;
        Guid clsid = new Guid(FTS_SOLVITO_AUTHENTICATION_PROV_CLSID);
        provider = provs.GetAuthenticationProviderFromClassID(clsid);
      }
      catch(Exception e)
      {
        // Thrown inside a type initializer, this reaches callers wrapped in
        // TypeInitializationException, and every later access to Instance fails the same way.
        throw new SoapException(e.ToString(), SoapException.ClientFaultCode);
      }

      return provider; 
    }

    class Nested
    {
      static Nested()
      {}

      internal static readonly IRNASecurityAuthenticationProvider instance = createProvider();
    }
  }
}
