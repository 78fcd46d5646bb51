using System;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using SolviTo.Directory.Interop;
using SolviTo.Security.Interop;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using DirConfigUtilityUI; //used to read string resources

namespace SolviTo.Configuration.Utility.ClassLib
{

#region SolviTo Directory Configuration Utility Specific Classes

	// This class will expose methods that are used for login service etc
	/// <summary>
	/// This class that represent the login service 
	/// </summary>
	internal class FTLoginService
	{
	/// <summary>
	/// The constructor that requires the logn service name and IFTOpenDSObject
	/// </summary>
		public FTLoginService(string strServiceName, IFTOpenDSObject oIFTOpenDSObject)
		{
			if (null == oIFTOpenDSObject)
				throw new NullReferenceException();

			m_strServiceIdentifier = strServiceName;
			m_oIFTOpenDSObject = oIFTOpenDSObject;
		}

		/// <summary>
		/// Overloaded versio of the constructor that uses default servicename and its own IFTOpenDSObject
		/// </summary>
		public FTLoginService()
		{
			m_strServiceIdentifier = "$FTDInstallClient"; 
			m_oIFTOpenDSObject = new FTOpenDSObjectWrapper();
		}


		/// <summary>
		/// The service identifier 
		/// </summary>
		public string ServiceIdentifier
		{
			get{return m_strServiceIdentifier;}
			set{m_strServiceIdentifier = value;}
		}

		/// <summary>
		/// The scope info 
		/// </summary>
		public FTDScopesInformation ScopesInfo
		{
			get{return m_oScopesInfo;}
		}

		/// <summary>
		/// Error message if any
		/// </summary>
        public string Errormessage
		{
			get{return m_strErrorMessage;}
		}

		public FTDConfigErrors LoginServiceForScope( string strScopeCLSID )
		{
			try
			{
				int nScopesCount = m_oScopesInfo.m_aScopeInfo.GetLength(0);
				for( int i = 0;i<nScopesCount; i++ )
				{
					FTD_SCOPE_INFO scopeInfo = (FTD_SCOPE_INFO) m_oScopesInfo.m_aScopeInfo.GetValue(i);
					if( scopeInfo.m_strGUID == strScopeCLSID )
					{
						RNASecurityLoginClass loginObject = new RNASecurityLoginClass();
						IRNASecurityToken securityToken = loginObject.LoginService(scopeInfo.m_strGUID, m_strServiceIdentifier);
						string strSecurityToken = securityToken.ToString();
						Guid guidScopeCLSID		= new Guid(scopeInfo.m_strGUID);

						m_oIFTOpenDSObject.SetSecurityToken(guidScopeCLSID, strSecurityToken);
						return FTDConfigErrors.enOK;
					}
				}
				return FTDConfigErrors.enFALSE;
			}
			catch( COMException e )
			{
				Trace.WriteLine(e.Message+" hr = "+e.ErrorCode);
				m_strErrorMessage = e.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch( Exception e )
			{
				Trace.WriteLine(e.Message);
				m_strErrorMessage = e.Message;
				return FTDConfigErrors.enCriticalError;
			}


		}

        public FTDConfigErrors InitializeScopeInfoObject()
        {
            try
            {
    
                m_oScopesInfo = new FTDScopesInformation(); //will hold info for the scopes just login in for

                m_oScopesInfo.Initialize();

                return FTDConfigErrors.enOK;
            }
			catch( COMException e )
			{
				Trace.WriteLine(e.Message+" hr = "+e.ErrorCode);
				m_strErrorMessage = e.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch( Exception e )
			{
				Trace.WriteLine(e.Message);
				m_strErrorMessage = e.Message;
				return FTDConfigErrors.enCriticalError;
			}

        }

        public FTDConfigErrors RunLoginService()
        {
			try
			{

				m_oScopesInfo = new FTDScopesInformation(); //will hold info for the scopes just login in for
				bool bResult = m_oScopesInfo.Initialize();
				int nScopesCount = m_oScopesInfo.m_aScopeInfo.GetLength(0);

				for( int i = 0;i<nScopesCount; i++ )
				{
					FTD_SCOPE_INFO scopeInfo = (FTD_SCOPE_INFO) m_oScopesInfo.m_aScopeInfo.GetValue(i);

					RNASecurityLoginClass loginObject = new RNASecurityLoginClass();
					IRNASecurityToken securityToken = loginObject.LoginService(scopeInfo.m_strGUID, m_strServiceIdentifier);
					string strSecurityToken = securityToken.ToString();
					Guid guidScopeCLSID		= new Guid(scopeInfo.m_strGUID);

					m_oIFTOpenDSObject.SetSecurityToken(guidScopeCLSID, strSecurityToken);
				}
				return FTDConfigErrors.enOK;
			}
			catch( COMException e )
			{
				Trace.WriteLine(e.Message+" hr = "+e.ErrorCode);
				m_strErrorMessage = e.Message;
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch( Exception e )
			{
				Trace.WriteLine(e.Message);
				m_strErrorMessage = e.Message;
				return FTDConfigErrors.enCriticalError;
			}
        }
	
		protected IFTOpenDSObject m_oIFTOpenDSObject;
		protected string m_strServiceIdentifier;
        protected FTDScopesInformation m_oScopesInfo = null;
        protected string m_strErrorMessage = "No error description available";
	}

	/// <summary>
	/// The exception for the configuration wizard. Could be thrown by the configuration internal operations
	/// </summary>
	public class FTDConfigurationException : ApplicationException
	{
		private static String strExceptionMessage = "Critical Configuration Wizard exception was caught.";
		private String m_strMessage = null;
		private bool m_bOwnMessage = false;
		public FTDConfigurationException()
			: base(strExceptionMessage){}

		public FTDConfigurationException( FtdConfigurationErrors nError)
			: base(strExceptionMessage)
		{
			ConfigurationResClass res = new ConfigurationResClass();
			if( FtdConfigurationErrors.enUserNotInAdminGroup==nError )
			{
				m_strMessage = res.GetStepDescription("IDS_CONFIG_ERROR_USER_NOT_FROM_ADMIN");
				m_bOwnMessage = true;
			}
			else if(FtdConfigurationErrors.enResourcesNotInitialized == nError)
			{
				m_strMessage = res.GetStepDescription("IDS_CONFIG_ERROR_RESOURCE_NOT_INITIALIZED");
				m_bOwnMessage = true;
			}
			else if( FtdConfigurationErrors.enTemplatesVersionIsNotCompatible == nError)
			{
				m_strMessage = res.GetStepDescription("IDS_CONFIG_ERROR_NOT_SUPPORTED_VERSION");
				m_strMessage += "\n";
				m_strMessage += res.GetString("IDS_CONFIG_REPAIR_VERSION");  
				m_bOwnMessage = true;
			}
			else if( FtdConfigurationErrors.enGeneralInternalError == nError )
			{
				m_strMessage = res.GetStepDescription("IDS_CONFIG_ERROR_INTERNAL");
				m_bOwnMessage = true;
			}
		}

		public FTDConfigurationException( FtdConfigurationErrors nError, String strParameter)
			: base(strExceptionMessage)
		{
			try
			{
				string strFormat = null;
				ConfigurationResClass res = new ConfigurationResClass();
				if( FtdConfigurationErrors.enUserNotInAdminGroup==nError )
				{
					strFormat = res.GetStepDescription("IDS_CONFIG_ERROR_USER_NOT_FROM_ADMIN");
					m_bOwnMessage = true;
				}
				else if(FtdConfigurationErrors.enTemplatesVersionIsNotCompatible == nError)
				{
					strFormat = res.GetStepDescription("IDS_CONFIG_ERROR_NOT_SUPPORTED_VERSION_PARAM");
					strFormat += "\n";
					strFormat += res.GetString("IDS_CONFIG_REPAIR_VERSION");  
					m_bOwnMessage = true;
				}
				else if( FtdConfigurationErrors.enDirectoryReadError == nError)
				{
					strFormat = res.GetStepDescription("IDS_ERROR_CANNOTREADDIRECTORYPROPERTY");  
					m_bOwnMessage = true;
				}
				m_strMessage = String.Format(strFormat, strParameter); 
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
		}

		public FTDConfigurationException( FtdConfigurationErrors nError, String strParameter, Exception exInner)
			: base(strExceptionMessage, exInner)
		{
			try
			{
				string strFormat = null;
				ConfigurationResClass res = new ConfigurationResClass();
				if( FtdConfigurationErrors.enUserNotInAdminGroup==nError )
				{
					strFormat = res.GetStepDescription("IDS_CONFIG_ERROR_USER_NOT_FROM_ADMIN");
					m_bOwnMessage = true;
				}
				else if(FtdConfigurationErrors.enTemplatesVersionIsNotCompatible == nError)
				{
					strFormat = res.GetStepDescription("IDS_CONFIG_ERROR_NOT_SUPPORTED_VERSION_PARAM");
					m_bOwnMessage = true;
				}
				else if( FtdConfigurationErrors.enDirectoryReadError == nError)
				{
					strFormat = res.GetStepDescription("IDS_ERROR_CANNOTREADDIRECTORYPROPERTY");
					m_bOwnMessage = true;
				}
				m_strMessage = String.Format(strFormat, strParameter); 
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
		}


		public FTDConfigurationException(String message)
			: base(message){}

		public FTDConfigurationException(String message, Exception inner)
			: base(message, inner){}

		public override String Message
		{
			get
			{
				if(m_bOwnMessage)
					return m_strMessage;
				else
					return base.Message;
			}
		}
	}

	/// <summary>
	/// Information about user credentials
	/// </summary>
	internal class FTDUserInfo
	{
		private string m_strUserName;
		private string m_strPassword;
		private bool m_bUserNameInitialized;
		private bool m_bPasswordInitialized;
		private bool m_bInitialized;
		public FTDUserInfo()
		{
			m_bInitialized = false;
			m_bUserNameInitialized = false;
			m_bPasswordInitialized = false;
		}

		public string UserName
		{ 
			get{return m_strUserName;}
			set
			{
				m_strUserName = value;
				m_bUserNameInitialized=true;
				if( m_bUserNameInitialized && m_bPasswordInitialized)
					m_bInitialized=true;
			}
		}

		public string Password
		{ 
			get{return m_strPassword;}
			set
			{
				m_strPassword = value;
				m_bPasswordInitialized=true;
				if( m_bUserNameInitialized && m_bPasswordInitialized)
					m_bInitialized=true;
			}
		}

		public bool IsInitialized
		{ 
			get{return m_bInitialized;}
			set{m_bInitialized = value;}
		}
	}

#endregion

#region SolviTo OpenDSObject Wrapper Classes 

	/// <summary>
	/// Wrapper for OpenDsObjectClass.
	/// </summary>
	/// <remarks>
	/// This class is necessary because COM CAG generator naively creates a constructor
	/// that releases any object that it retrieves as a result of a query interface and thereby
	/// causes a crash. Note that the COM object that this class wraps handles
	/// mutual exclusion (the implementation has been hardened against multi-threaded scenarios).
	/// </remarks>
	internal class FTOpenDSObjectWrapper: IDisposable, IFTOpenDSObject
	{
		/// <summary>
		/// The contructor never fails to properly initialize the contained COM object. 
		/// Thus, no additional check is required when the object is used.
		/// </summary>
		/// <remarks>
		/// The root object (this) expected to be created with xactly one time from each
		/// connectiom point. This class will free the root object.
		/// </remarks>
		public FTOpenDSObjectWrapper()
		{
			root = new System.DirectoryServices.DirectoryEntry("RNA:");
			oIFTDSObject = (IFTOpenDSObject) root.NativeObject;
		}

		~FTOpenDSObjectWrapper()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			lock(this)
			{
				Dispose(true);
				GC.SuppressFinalize (this);
			}
		}

		private void Dispose(bool disposing)
		{
			if(!disposed)
			{
				if(disposing)
				{
					root.Dispose();
				}

				root = null;
				oIFTDSObject = null;
				disposed = true;
			}
		}

		public void GetSecurityToken(System.Guid guidScopeCLSID, out string pbstrSecurityToken)
		{
			oIFTDSObject.GetSecurityToken(guidScopeCLSID, out pbstrSecurityToken);
		}

		public void OpenDSObject(string bstrADsPath, System.Guid guidScopeCLSID, string bstrSecurityToken, int lnReserved, out object ppIDispatch)
		{
			oIFTDSObject.OpenDSObject(bstrADsPath, guidScopeCLSID, bstrSecurityToken, lnReserved, out ppIDispatch);
		}

		public void ResetToSessionUser(System.Guid clsidScope)
		{
			oIFTDSObject.ResetToSessionUser(clsidScope);
		}

		public void SetSecurityToken(System.Guid guidScopeCLSID, string bstrSecurityToken)
		{
			oIFTDSObject.SetSecurityToken(guidScopeCLSID, bstrSecurityToken);
		}

		private System.DirectoryServices.DirectoryEntry root;
		// COM root object
		private IFTOpenDSObject oIFTDSObject;
		private bool disposed = false;
	}

#endregion

#region SolviTo Security Specific Classes

//Encapsulates security COM interfaces, information about security System
	internal class FTDSecurityInterfaces
	{
		private FTDScopesInformation m_oScopesInfo = null;
		private IRNASecurityProviders m_oIProviders = null;
		private IRNASecurityAuthenticationProvider m_oIAuthProvider = null;
		private ISolviToAuthenticationProvider m_oIFTAuthProvider = null;
		private IRNASecurity m_oIRNASecurity = null;
		private string m_strScopeCLSID = null;
		private bool m_bWasInitialized = false;
		private bool m_Disposed = false;
		private string m_strErrorMessage = "No error description available";

		public FTDSecurityInterfaces()
		{
		}


		/// <summary>
		/// Initializes the the object
		/// </summary>
		/// <returns>Returns the result code</returns>
		public FTDConfigErrors Initialize( string strScopeCLSID )
		{
			try
			{
				FTScopeCLSID = strScopeCLSID;
				FTDConfigErrors enResult;
				try
				{
					enResult = InitializeFTSecurityInterfaces();
				}
				catch(COMException e)
				{
					Trace.WriteLine(e.Message+" hr = "+e.ErrorCode);
					return FTDConfigErrors.enCriticalCOMError;
				}
				return enResult;
			}
			catch(COMException e)
			{
				Trace.WriteLine(e.Message+" hr = "+e.ErrorCode);
				return FTDConfigErrors.enCriticalCOMError;
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
				return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Disposes the objects and release the resurces
		/// </summary>
		public void Dispose()
		{
			lock( this )
			{
				if( !m_Disposed)
				{
					Cleanup();
					m_Disposed = true;
					GC.SuppressFinalize(this);
				}
			}
		}

		/// <summary>
		/// Protected method to intialize security components
		/// </summary>
		protected FTDConfigErrors InitializeFTSecurityInterfaces()
		{
			try
			{
				uint hrUnexpected = 0x8000FFFF;
				RnaDirClientUtilDll.RnaCreateSecurity(m_strScopeCLSID, out m_oIRNASecurity);
				if( null == m_oIRNASecurity )
					Marshal.ThrowExceptionForHR((int)hrUnexpected);

				m_oIProviders = m_oIRNASecurity as IRNASecurityProviders;
				if( null == m_oIProviders)
					Marshal.ThrowExceptionForHR((int)hrUnexpected);


				Guid authProvClsid		= new Guid(FTS_SOLVITO_AUTHENTICATION_PROV_CLSID);
				m_oIAuthProvider		= m_oIProviders.GetAuthenticationProviderFromClassID(authProvClsid);
				if( null == m_oIAuthProvider )
					Marshal.ThrowExceptionForHR((int)hrUnexpected);

				m_oIFTAuthProvider = m_oIAuthProvider as ISolviToAuthenticationProvider;
				if( null == m_oIFTAuthProvider )
					Marshal.ThrowExceptionForHR((int)hrUnexpected);
				
				m_bWasInitialized = true;
				return FTDConfigErrors.enOK;
			}
			catch(COMException e)
			{
				Trace.WriteLine(e.Message+" hr = "+e.ErrorCode);
                m_strErrorMessage = e.Message;
                return FTDConfigErrors.enCriticalCOMError;
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
                m_strErrorMessage = e.Message;
                return FTDConfigErrors.enCriticalError;
			}
		}

		/// <summary>
		/// Displays the error message if failed to open a database
		/// </summary>
		/// <param name="strMessage">The error message</param>
		protected void DisplayErrorMessage(string strMessage)
		{
			MessageBoxIcon icon = MessageBoxIcon.Hand;
			MessageBox.Show(strMessage, "SolviTo Directory Configuration Wizard", MessageBoxButtons.OK, icon);
		}

		/// <summary>
		/// Releases resources
		/// </summary>
		protected void Cleanup()
		{
			try
			{
				Marshal.ReleaseComObject(m_oIProviders);
				Marshal.ReleaseComObject(m_oIAuthProvider);
				Marshal.ReleaseComObject(m_oIFTAuthProvider);
				Marshal.ReleaseComObject(m_oIRNASecurity);
			}
			catch( Exception e)
			{
				Trace.WriteLine(e.Message);
			}
		}

		public FTDScopesInformation FTScopeInfo
		{
			get{ return m_oScopesInfo;}
			set{m_oScopesInfo = value;}
		}

		public IRNASecurityProviders RNASecurityProviders
		{
			get{return m_oIProviders;}
		}

		public IRNASecurityAuthenticationProvider RNASecurityAuthenticationProvider
		{
			get{return m_oIAuthProvider;}
		}

		public ISolviToAuthenticationProvider FTAuthenticationProvider
		{
			get{return m_oIFTAuthProvider;}
		}

		public IRNASecurity RNASecurity
		{
			get{return m_oIRNASecurity;}
		}

		public string FTScopeCLSID
		{
			get{ return m_strScopeCLSID;}
			set{m_strScopeCLSID = value;}
		}

		public bool Initialized
		{
			get{return m_bWasInitialized;}
		}

		public string ErrorMessage
		{
			get
			{
				string strResult = m_strErrorMessage;
				m_strErrorMessage = "No error description available";
				return strResult;
			}
		}

	/// <summary>
	/// Returns current flag
	/// </summary>
		protected bool Disposed
		{
			get
			{
				lock( this )
				{
					return m_Disposed;
				}
			}
		}

	/// <summary>
	/// Returns scope identifier for LOCAL scope
	/// </summary>
		public string LocalScopeCLSID
		{
			get{return RNA_LOCAL_SCOPE_CLSID;}
		}

	/// <summary>
	/// Returns scope identifier for NETWORK scope
	/// </summary>
		public string GlobalScopeCLSID
		{
			get{ return RNA_GLOBAL_SCOPE_CLSID;}
		}


        private static string FTS_SOLVITO_AUTHENTICATION_PROV_CLSID = "{C30CA8AB-3E1C-4ACE-9F03-459D0EEB5D03}";  //every FT setup has this identifier
        public static string RNA_GLOBAL_SCOPE_CLSID = "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";
        public static string RNA_LOCAL_SCOPE_CLSID = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";
	}

#endregion

#region SolviTo Directory Specific Classes

	//define array structure that will hold information about available scope
	/// <summary>
	/// Information about RNA scope 
	/// </summary>
	public class FTDScopesInformation : IEnumerable
	{
		public static string RNA_GLOBAL_SCOPE_CLSID = "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";
		public static string RNA_LOCAL_SCOPE_CLSID = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";
        private static string FTD_GLOBAL_SCOPE_NAME = "NETWORK";
        private static string FTD_LOCAL_SCOPE_NAME = "LOCAL";
        public Array m_aScopeInfo;
        private static int m_nNumberOfScopes = FTDConstants.RNA_NUMBER_OF_DIRECTORY_SCOPES;

		public bool Initialize()
		{
			try
			{
				m_aScopeInfo = Array.CreateInstance(typeof(FTD_SCOPE_INFO), m_nNumberOfScopes);
				m_aScopeInfo.Initialize();

				FTD_SCOPE_INFO fsiGlobal = default(FTD_SCOPE_INFO);
				fsiGlobal.m_strGUID = RNA_GLOBAL_SCOPE_CLSID;
				fsiGlobal.m_strADsPath = "RNA://$Global";	
                fsiGlobal.m_strDisplayName = FTD_GLOBAL_SCOPE_NAME;
				m_aScopeInfo.SetValue(fsiGlobal, 0);

				FTD_SCOPE_INFO fsiLocal = default(FTD_SCOPE_INFO);
				fsiLocal.m_strGUID = RNA_LOCAL_SCOPE_CLSID;
				fsiLocal.m_strADsPath = "RNA://$Local";
                fsiLocal.m_strDisplayName = FTD_LOCAL_SCOPE_NAME;
				m_aScopeInfo.SetValue(fsiLocal, 1);

				return true;
			}
			catch( Exception e )
			{
				Trace.WriteLine(e.Message);
				return false;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return new FTDScopeEnumerator(this);
			
		}
	}

	/// <summary>
	/// Enumerates available location scopes.
	/// </summary>
	public class FTDScopeEnumerator : IEnumerator
	{
		private FTDScopesInformation m_oScopes = null;
		private uint m_nCurrentIndex = 0;
		private uint m_nArrayLen = 0;

		public FTDScopeEnumerator( FTDScopesInformation oScopes )
		{
			m_oScopes = oScopes;
			m_nCurrentIndex = 0;
			m_nArrayLen = (uint)oScopes.m_aScopeInfo.Length;
		}

		public object Current
		{
			get
			{
				if( m_nCurrentIndex<m_nArrayLen)
					return m_oScopes.m_aScopeInfo.GetValue(m_nCurrentIndex);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public bool MoveNext()
		{
			if( (m_nCurrentIndex+1) >= m_nArrayLen )
				return false;
			m_nCurrentIndex ++;
			return true;
		}

		public void Reset()
		{
			m_nCurrentIndex = 0;
			if( m_nArrayLen!=m_oScopes.m_aScopeInfo.Length)
				throw new InvalidOperationException();
		}
	}
#endregion
}

namespace FTTraceHelper
{

#region Diagnostic Support

	internal class FTDiagnosticsHelpers
	{
		/// <summary>
		/// Writes out details of an exception that was caught to the debugging stream
		/// </summary>
		public static void WriteExceptionToDiagnosticLog(Exception e, string strAdditionalInformation)
		{
			Debug.Assert (null != e);

			string strAppName = GetApplicationName();
			Debug.Assert(null != strAppName);

			// This code generates an informative message about the application and the
			// exception caught
			StringBuilder traceInformation = new StringBuilder(strAppName);
			traceInformation.Append(" - Unexpected Exception: \n");
			
			// Exception messages for exceptions caught inside the inner message of exceptions
			Exception innermostException = e;
			while( null != e )
			{
				traceInformation.Append('\t');
				traceInformation.Append(e.Message);
				traceInformation.Append('\n');
				innermostException = e;
				e = e.InnerException;
			}

			if (null != strAdditionalInformation && strAdditionalInformation.Length > 0)
			{
				traceInformation.Append("Additional Information:\n\t");
				traceInformation.Append(strAdditionalInformation);
				traceInformation.Append('\n');
			}
			
			StackTrace stackTrace = new StackTrace (1, true);
			traceInformation.Append( "Stack trace" );
			if( null != Thread.CurrentThread.Name )
			{
				traceInformation.Append( " - " );
				traceInformation.Append(Thread.CurrentThread.Name);
				traceInformation.Append(' ');
			}

			traceInformation.Append( ": \n" );
			if( null != innermostException )
			{
				traceInformation.Append(innermostException.StackTrace.ToString());
			}

			// This writes out this message to the diagnostic log
			Trace.WriteLine( traceInformation.ToString() );
		}

		public static void WriteStackTraceToDiagnosticLog(string strAdditionalInformation)
		{
			string strAppName = GetApplicationName();
			Debug.Assert(null != strAppName);

			// This code generates an informative message about the application and the
			// exception caught
			StringBuilder traceInformation = new StringBuilder(strAppName);

			// If there is additional information, this appends it to the debug message
			traceInformation.Append('\n');
			if (null != strAdditionalInformation && strAdditionalInformation.Length > 0)
			{
				traceInformation.Append("Additional Information: \n\t");
				traceInformation.Append(strAdditionalInformation);
				traceInformation.Append( '\n' );
			}

			// This appends the actual stack trace that was caught
			StackTrace stackTrace = new StackTrace( true );
			traceInformation.Append( "Stack trace" );
			if( null != Thread.CurrentThread.Name )
			{
				traceInformation.Append( " - " );
				traceInformation.Append( Thread.CurrentThread.Name );
			}
			traceInformation.Append( " :\n" );

			for( int i=0; i<stackTrace.FrameCount; i++)
			{
				StackFrame stackFrame = stackTrace.GetFrame(i);
				traceInformation.Append("\t");
				traceInformation.Append(stackFrame.GetMethod());
				string strFile = stackFrame.GetFileName();
				if( null != strFile )
				{
					traceInformation.Append(" @ ");
					traceInformation.Append(stackFrame.GetFileLineNumber());
					traceInformation.Append(" in ");
					traceInformation.Append(strFile);
					traceInformation.Append("\n");
				}
			}

			// This writes out this message to the diagnostic log
			Trace.WriteLine(traceInformation.ToString());
		}

		private static string GetApplicationName()
		{
			string strAssemblyName = Assembly.GetCallingAssembly().GetName().Name;
			Debug.Assert(null != strAssemblyName);

			return strAssemblyName;
		}
	}
#endregion

#region UnitTest

	/// <summary>
	/// Helper class for Unit (Comprehensive) tests
	/// </summary>
	internal class UnitTest
	{
		[Conditional("UNITTEST")]
			public static void Forced( ref bool bForced)
		{
			bForced = m_bForced;
		}

		/// <summary>
		/// Resets the forced flag
		/// </summary>
		[Conditional("UNITTEST")]
			public static void ForcedClear()
		{
			m_bForced = false;
		}

		/// <summary>
		/// Conditaionally replaces the string with the alternative one
		/// After array of strings it will be checked and data will be modified by the 
		/// corresponding value in the array.
		/// </summary>
		/// <param name="data">Data that has to be replaced</param>
		/// <param name="replacements">Array of possible data</param>
		[Conditional("UNITTEST")]
		public static void ForceValue(ref string data, string[] replacements)
		{
			int i;
			if( CallNumber(out i, replacements.GetLength(0)) )
			{
				data=replacements[i];
				m_bForced = true;
			}
		}

		/// <summary>
		/// Conditaionally replaces the string with the alternative one
		/// After array of strings it will be checked and data will be modified by the 
		/// corresponding value in the array.
		/// </summary>
		/// <param name="data">Data that has to be replaced</param>
		/// <param name="replacements">Array of possible data</param>
		[Conditional("UNITTEST")]
		public static void ForceValue( ref StringBuilder data, string[] replacements)
		{
			int i;
			if( CallNumber(out i, replacements.GetLength(0)) )
			{
				data.Remove(0,data.Length);
				data.Append(replacements[i]);
				m_bForced = true;
			}
		}
		/// <summary>
		/// Conditaionally replaces the object with the alternative one
		/// After array of values it will be checked and data will be modified by the 
		/// corresponding value in the array.
		/// </summary>
		/// <param name="data">Data that has to be replaced</param>
		/// <param name="replacements">Array of possible data</param>
		[Conditional("UNITTEST")]
			public static void ForceValue(ref object data, object[] replacements)
		{
			int i;
			if( CallNumber(out i, replacements.GetLength(0)) )
			{
				data=replacements[i];
				m_bForced = true;
			}
		}

		/// <summary>
		/// Conditaionally replaces the bool value
		/// After array of values it will be checked and data will be modified by the 
		/// corresponding value in the array.
		/// </summary>
		/// <param name="data">Data that has to be replaced</param>
		/// <param name="replacements">Array of possible data</param>
		[Conditional("UNITTEST")]
			public static void ForceValue(ref bool data, bool[] replacements)
		{
			int i;
			if( CallNumber(out i, replacements.GetLength(0)) )
			{
				data=replacements[i];
				m_bForced = true;
			}
		}


		/// <summary>
		/// Conditaionally replaces the unsigned int value
		/// After array of values it will be checked and data will be modified by the 
		/// corresponding value in the array.
		/// </summary>
		/// <param name="data">Data that has to be replaced</param>
		/// <param name="replacements">Array of possible data</param>
		[Conditional("UNITTEST")]
			public static void ForceValue(ref uint data, uint[] replacements)
		{
			int i;
			if( CallNumber(out i, replacements.GetLength(0)) )
			{
				data=replacements[i];
				m_bForced = true;
			}
		}


		/// <summary>
		/// Forces exception and logs where exactly it was forced
		/// </summary>
		[Conditional("UNITTEST")]
			public static void ForceException()
		{
			int i;
			if( CallNumber(out i, 1) )
			{
				m_bForced = true;
				StackFrame sf = new StackFrame(1, false);
				throw new System.Exception("Exception Forced from "+sf.GetMethod());
			}
		}

		/// <summary>
		/// Forces COMException and logs where exactly it happened
		/// </summary>
		[Conditional("UNITTEST")]
			public static void ForceCOMException()
		{
			int i;
			if( CallNumber(out i, 1) )
			{
				m_bForced = true;
				StackFrame sf = new StackFrame(1, false);
				throw new COMException("COMException Forced from "+sf.GetMethod(), 0x08006666);
			}
		}


		private static bool CallNumber(out int i,  int nMax)
		{
			Debug.Assert(0 < nMax);
			StackFrame sf = new StackFrame(2,true);
			string strKey = sf.GetFileName()+sf.GetFileLineNumber().ToString();
			try
			{
				Monitor.Enter( m_hashCalls );
				if( false==m_hashCalls.ContainsKey(strKey) )
				{
					m_hashCalls.Add(strKey, -1);
				}
				Object obj = m_hashCalls[strKey];
				i = (int)obj;
				i ++;
				m_hashCalls[strKey] = i;
			}
			finally
			{
				Monitor.Exit(m_hashCalls);
			}
			//behaves like a counter
			Debug.Assert(0 <= i);
			if( i<nMax )
			{
				StringBuilder strLog = new StringBuilder("Forced data @ ");
				strLog.Append(strKey);
				strLog.Append("\n");
				Trace.WriteLine(strLog.ToString());
				return true;
			}
			return false;
		}

		/// <summary>
		/// Collection to keep all parameters
		/// </summary>
		private static Hashtable  m_hashCalls = new Hashtable();

		private static bool m_bForced = false;
	}

#endregion

#region Tracing

#if TRACE
	/// <summary>
	/// Provides method entry tracing functions.
	/// </summary>
	internal class FTTrace
	{
		/// <summary>
		/// This instance of BooleanSwitch turns tracing information on and off.
		/// </summary>
		protected static BooleanSwitch m_bTraceSwitch = new BooleanSwitch("TraceSwitch", "The switch that controls method entry tracing.");

		/// <summary>
		/// This can be used to get to TraceSwitch. This is required to check whether the switch is enabled
		/// or not. If the switch is not enabled information will not be logged.
		/// </summary>
		public static BooleanSwitch TraceSwitch
		{
			get
			{
				return m_bTraceSwitch;
			}
		}

		/// <summary>
		/// Traces to the standard stream the full namespace path and method name as well as the time
		/// when method was entered only if the TraceSwitch is enabled.
		/// </summary>
		public static void TRACEENTRY()
		{
			Debug.Assert(m_bTraceSwitch!=null);
			if( m_bTraceSwitch!=null && m_bTraceSwitch.Enabled)
			{
				StackTrace stackTrace = new StackTrace();
				// Get calling method name.
				StackFrame stackFrame = new StackFrame(1, true);
				MethodBase methodBase = stackFrame.GetMethod();
				// Get method type.
				Type type = methodBase.DeclaringType;
				string strVisibility = (methodBase.IsPublic) ? "Public" : "Private";
				// Milliseconds since the beginning of the hour. 60000 - one minute multiplicator.
				int nNow = DateTime.Now.Minute*60000 + DateTime.Now.Second*1000 + DateTime.Now.Millisecond;
				Debug.Write("TraceEnter " + nNow + " " + strVisibility  + " " + type + "." + methodBase.Name + "\n");
			}
		}
	}
#endif

#endregion
}
