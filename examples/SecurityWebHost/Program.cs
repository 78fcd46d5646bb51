using System;
using System.DirectoryServices;
using System.IO;
using System.Web;
using System.Web.Hosting;
using SolviTo.Directory.Interop;
using SolviTo.Security.WebService.Utility;

namespace SecurityWebHost
{
	/// <summary>
	/// Does a web server's part for the security web application (Security/src): creates its
	/// application domain, serves it one request, and reports what the application's start left.
	/// Usage: SecurityWebHost.exe [application folder]
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			string strAppDir = (args.Length > 0) ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../Security/src");
			Host oHost = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Path.GetFullPath(strAppDir));
			return oHost.ServeOneRequest() ? 0 : 1;
		}
	}

	/// <summary>
	/// The host's object in the application's domain.
	/// </summary>
	public class Host : MarshalByRefObject
	{
		private const string RNA_GLOBAL_SCOPE_CLSID = "{83529C4F-4349-4C33-8C2A-6D3AD12CC5EC}";

		/// <summary>
		/// Serves GET / (the first request starts the application), then asks the application's
		/// security singleton whether the token its start handed to the directory is accepted.
		/// </summary>
		public bool ServeOneRequest()
		{
			StringWriter oResponse = new StringWriter();
			HttpRuntime.ProcessRequest(new SimpleWorkerRequest("", "", oResponse));
			Console.WriteLine("Served GET / ({0} characters of response).", oResponse.ToString().Length);

			string strToken;
			((IFTOpenDSObject)new DirectoryEntry("RNA:").NativeObject).GetSecurityToken(new Guid(RNA_GLOBAL_SCOPE_CLSID), out strToken);
			try
			{
				IRNASecuritySingleton.Instance.TokenFromString(strToken);
				Console.WriteLine("Application_Start ran: the global scope's token {0} is accepted by the security server.", strToken);
			}
			catch (Exception e)
			{
				Console.WriteLine("The global scope's token ({0}) is refused: {1}", strToken ?? "none", e.Message);
				return false;
			}
			try
			{
				IRNASecuritySingleton.Instance.TokenFromString(strToken + "0");
				Console.WriteLine("A forged token was accepted.");
				return false;
			}
			catch (Exception e)
			{
				Console.WriteLine("A forged token is refused: {0}", e.Message);
				return true;
			}
		}
	}
}
