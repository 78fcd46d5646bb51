using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FTDActionGroupCtrl;
using ServerStandIns;
using ServerStandIns.Security;
using SolviTo.Security.Interop;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// The action group dialog (ActionCtrl, created as ActionGroupClass.Show creates it, not shown),
	/// driven through its own button handlers, against the security stand-in of the local scope.
	/// </summary>
	public class ActionGroupTests
	{
		const string LOCAL_SCOPE = "{ECB20E4E-1513-4EB2-8C29-F9D63A12A0CE}";
		const BindingFlags PRIVATE = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Runs fnStep; a message box it shows (an error) is closed, as no one is there to press OK,
		/// and fails the test with its text.
		/// </summary>
		static void NoMessageBox(Action fnStep)
		{
			string strShown = null;
			using (Timer oTimer = new Timer { Interval = 100 })
			{
				oTimer.Tick += delegate
				{
					foreach (Form oBox in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						strShown = (string)oBox.GetType().GetField("msgbox_text", PRIVATE)?.GetValue(oBox) ?? oBox.Text;
						oBox.Close();
					}
				};
				oTimer.Start();
				fnStep();
			}
			Assert.Null(strShown);
		}

		static Form Dialog(string strGroup)
		{
			Type oType = typeof(ActionGroupClass).Assembly.GetType("FTDActionGroupCtrl.ActionCtrl");
			Form oDialog = null;
			NoMessageBox(() => oDialog = (Form)Activator.CreateInstance(oType, PRIVATE, null, new object[] { LOCAL_SCOPE, "Tests", 0, 0, strGroup }, null));
			return oDialog;
		}

		static T Field<T>(Form oDialog, string strName)
		{
			return (T)oDialog.GetType().GetField(strName, PRIVATE).GetValue(oDialog);
		}

		static void Click(Form oDialog, string strHandler)
		{
			NoMessageBox(() => oDialog.GetType().GetMethod(strHandler, PRIVATE).Invoke(oDialog, new object[] { null, EventArgs.Empty }));
		}

		/// <summary>
		/// Selects the nodes as Ctrl-clicks on them would (TreeViewMS.SelectedNodes).
		/// </summary>
		static void Select(TreeView oTree, params TreeNode[] oNodes)
		{
			oTree.GetType().GetProperty("SelectedNodes").SetValue(oTree, new ArrayList(oNodes));
		}

		/// <summary>
		/// The group's actions as the security stand-in holds them, without the group's own entry.
		/// </summary>
		static string[] Actions(string strGroup)
		{
			IRNASecurityActionGroupManagement oGroups = (IRNASecurityActionGroupManagement)((IRNASecurityProviders)SecurityServer.ForScope(LOCAL_SCOPE))
				.GetActionProviderFromClassID(new Guid("{C83467EB-B9F9-4C87-9FEA-57062FA21F05}"));
			return oGroups.GetActionsFromGroup(strGroup).Where(a => a.nActionId != 0).Select(a => a.bstrActionName).OrderBy(s => s, StringComparer.Ordinal).ToArray();
		}

		[Fact]
		public void NewGroupWithTwoActionsThenEditRemovesOne()
		{
			// The stand-ins start afresh from their seed, which has two system groups of two actions.
			StandInData.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInData.xml");
			string strGroup = "Operators";
			string[] strChosen;
			using (Form oDialog = Dialog(""))
			{
				Field<TextBox>(oDialog, "textBoxActionGroup").Text = strGroup;
				TreeView oSource = Field<TreeView>(oDialog, "treeViewSource");
				// One action of each of two system groups (a whole group would be saved as the group).
				TreeNode[] oChosen = oSource.Nodes[0].Nodes.Cast<TreeNode>().Where(n => n.Nodes.Count > 1).Take(2).Select(n => n.Nodes[0]).ToArray();
				strChosen = oChosen.Select(n => n.Parent.Text + "\\" + n.Text).OrderBy(s => s, StringComparer.Ordinal).ToArray();
				Select(oSource, oChosen);
				Click(oDialog, "btnSrcDst_Click");
				Click(oDialog, "OKButton_Click");
			}
			Assert.Equal(strChosen, Actions(strGroup));

			string strRemoved;
			using (Form oDialog = Dialog(strGroup))
			{
				TreeView oDestination = Field<TreeView>(oDialog, "treeViewDestination");
				TreeNode oAction = oDestination.Nodes[0].Nodes[0].Nodes[0];
				strRemoved = oAction.Parent.Text + "\\" + oAction.Text;
				Select(oDestination, oAction);
				Click(oDialog, "btnDstSrc_Click");
				Click(oDialog, "OKButton_Click");
			}
			Assert.Equal(strChosen.Where(s => s != strRemoved).ToArray(), Actions(strGroup));
		}

		[Fact]
		public void GroupHoldingAnActionOfAHiddenSystemGroupIsSavedAgain()
		{
			// A system group whose name ends in "Security Code" is left out of the source tree.
			XmlDocument oSeed = new XmlDocument();
			oSeed.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInData.xml"));
			XmlNode oSecurity = oSeed.DocumentElement["Security"];
			XmlDocumentFragment oCodes = oSeed.CreateDocumentFragment();
			oCodes.InnerXml = "<ActionGroup name=\"Panel Security Code\" resource=\"{5B0E3D52-7A1C-4F0B-9C1E-2D6A8F4B7C31}\"><Action id=\"1\" name=\"Enter\" /><Action id=\"2\" name=\"Change\" /></ActionGroup>";
			oSecurity.InsertBefore(oCodes, oSecurity["Scope"]);
			StandInData.Path = Path.Combine(Path.GetTempPath(), "ActionGroupTests-StandInData.xml");
			oSeed.Save(StandInData.Path);

			IRNASecurityActionGroupManagement oGroups = (IRNASecurityActionGroupManagement)((IRNASecurityProviders)SecurityServer.ForScope(LOCAL_SCOPE))
				.GetActionProviderFromClassID(new Guid("{C83467EB-B9F9-4C87-9FEA-57062FA21F05}"));
			oGroups.CreateActionGroup("Keypad");
			oGroups.SetActionsInGroup("Keypad", new[] { new FTSecurityActionInfo { bstrResourceCLSID = "{5B0E3D52-7A1C-4F0B-9C1E-2D6A8F4B7C31}", nActionId = 1 } });
			using (Form oDialog = Dialog("Keypad"))
			{
				Click(oDialog, "OKButton_Click");
			}
			Assert.Equal(new[] { "Panel Security Code\\Enter" }, Actions("Keypad"));
		}
	}
}
