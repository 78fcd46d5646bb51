using System;
using System.Runtime.InteropServices;
using FTDActionGroupCtrl;
using SolviTo.Security.Interop;

namespace ActionGroupExample
{
	/// <summary>
	/// Does a caller's part: creates ActionGroupClass, shows the dialog for a new action group, then
	/// for the group named on the command line, and after each prints that group's actions as the
	/// security server holds them.
	/// Usage: ActionGroupExample.exe GROUP-NAME [SCOPE-CLSID]
	/// </summary>
	class Program
	{
		const string LOCAL_SCOPE = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";
		const string ACTION_PROVIDER = "{C83467EB-B9F9-4C87-9FEA-57062FA21F05}";

		[DllImport("RnaDirClientUtil.dll", CharSet = CharSet.Unicode, EntryPoint = "RnaCreateSecurity")]
		static extern int RnaCreateSecurity([MarshalAs(UnmanagedType.BStr)] string bstrScopeCLSID, out IRNASecurity oIRnaSecurity);

		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("usage: ActionGroupExample.exe <action group name> [scope CLSID]");
				return 1;
			}
			string strScope = args.Length > 1 ? args[1] : LOCAL_SCOPE;
			INetDialogActionGroup oDialog = new ActionGroupClass();

			Console.WriteLine("New action group (name it \"{0}\" to see it below):", args[0]);
			oDialog.Show(strScope, "ActionGroupExample", 100, 100, "");
			PrintActions(strScope, args[0]);

			Console.WriteLine("Properties of \"{0}\":", args[0]);
			oDialog.Show(strScope, "ActionGroupExample", 100, 100, args[0]);
			PrintActions(strScope, args[0]);
			return 0;
		}

		/// <summary>
		/// Prints the group's entries as the scope's action provider lists them.
		/// </summary>
		static void PrintActions(string strScope, string strGroup)
		{
			IRNASecurity oSecurity;
			if (RnaCreateSecurity(strScope, out oSecurity) != 0)
			{
				Console.WriteLine("  no security server for scope {0}", strScope);
				return;
			}
			IRNASecurityActionGroupManagement oGroups = (IRNASecurityActionGroupManagement)
				((IRNASecurityProviders)oSecurity).GetActionProviderFromClassID(new Guid(ACTION_PROVIDER));
			try
			{
				foreach (RNASecurityActionInfo oAction in oGroups.GetActionsFromGroup(strGroup))
				{
					Console.WriteLine("  {0} (id {1})", oAction.bstrActionName, oAction.nActionId);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("  {0}", e.Message);
			}
		}
	}
}
