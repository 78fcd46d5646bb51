/*
 * On application start, logs the service in through the security login COM class and hands the
 * resulting token to the directory "RNA:" root. Later directory access through that root then
 * carries the service identity. The token is kept in a field and read back as a string through a
 * property.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.DirectoryServices;
using SolviTo.Security.Interop;
using SolviTo.Directory.Interop;

  public class Global : System.Web.HttpApplication
  {
    internal SolviTo.Security.Interop.IRNASecurityToken serviceToken = null;
    internal string serviceTokenString
    {
      // Reading this before Application_Start has set serviceToken throws a
      // NullReferenceException.
      get { return serviceToken.ToString(); }
    }
    private SolviTo.Directory.Interop.IFTOpenDSObject globalScope = null;
    private DirectoryEntry scopeObj = null;

    internal const string PRODUCT_NAME = "InterOp";

    internal const string RNA_GLOBAL_SCOPE_CLSID = "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";
    internal const string FTS_SOLVITO_AUTHENTICATION_PROV_CLSID = "{C30CA8AB-3E1C-4ACE-9F03-459D0EEB5D03}";

    public void Application_Start()
    {
      SolviTo.Security.Interop.RNASecurityLoginClass rnaSecurityLogin = new SolviTo.Security.Interop.RNASecurityLoginClass();
      serviceToken = rnaSecurityLogin.LoginService(RNA_GLOBAL_SCOPE_CLSID, "SolviTo Security Provider for InterOp");

      // Set the default RNA Scope...
      this.scopeObj = new DirectoryEntry("RNA:");
      // The cast to the directory interface throws InvalidCastException if the native object
      // behind the entry does not implement it.
      this.globalScope = (SolviTo.Directory.Interop.IFTOpenDSObject)scopeObj.NativeObject;
      // Must run after the login at the top of this method, since it reads the token string that
      // the login produced.
      this.globalScope.SetSecurityToken(new System.Guid(RNA_GLOBAL_SCOPE_CLSID), serviceTokenString);
    }
  }
