// Stand-in: the security server's action provider ({C83467EB-B9F9-4C87-9FEA-57062FA21F05}), which
// can't be had here: the system's action groups with their actions, and the action groups made
// from them (the action group dialog, 006).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolviTo.Security.Interop;

namespace ServerStandIns.Security
{
	/// <summary>
	/// The action groups of one scope. A system action group is a resource (a CLSID) with its
	/// actions by id, named "Group\Action"; any other group holds actions of system groups (a
	/// whole system group by its own entry, id 0).
	/// </summary>
	public class ActionProvider : IRNASecurityActionProvider, IRNASecurityActionGroupManagement
	{
		private class ActionGroup
		{
			public string						m_strName;
			public string						m_strResourceCLSID;
			public bool							m_bSystem;
			public List<RNASecurityActionInfo>	m_oActions = new List<RNASecurityActionInfo>();

			/// <summary>The group's own entry: id 0, named after it.</summary>
			public RNASecurityActionInfo Entry
			{
				get { return Action(m_strName, m_strResourceCLSID, 0); }
			}
		}

		private readonly List<ActionGroup> m_oGroups = new List<ActionGroup>();

		/// <summary>
		/// The system action groups the seed declares.
		/// </summary>
		internal ActionProvider(XmlNodeList oActionGroups)
		{
			foreach (XmlElement oElement in oActionGroups)
			{
				ActionGroup oGroup			= new ActionGroup();
				oGroup.m_strName			= oElement.GetAttribute("name");
				oGroup.m_strResourceCLSID	= oElement.GetAttribute("resource");
				oGroup.m_bSystem			= true;
				foreach (XmlElement oAction in oElement.SelectNodes("Action"))
					oGroup.m_oActions.Add(Action(oGroup.m_strName + "\\" + oAction.GetAttribute("name"), oGroup.m_strResourceCLSID, Int32.Parse(oAction.GetAttribute("id"))));
				m_oGroups.Add(oGroup);
			}
		}

		public string[] GetSystemActionGroupNames()
		{
			return m_oGroups.Where(o => o.m_bSystem).Select(o => o.m_strName).ToArray();
		}

		/// <summary>
		/// The group's own entry, then its actions.
		/// </summary>
		public RNASecurityActionInfo[] GetActionsFromGroup(string bstrGroupName)
		{
			ActionGroup oGroup = Group(bstrGroupName);
			return new[] { oGroup.Entry }.Concat(oGroup.m_oActions).ToArray();
		}

		/// <summary>
		/// A new, empty action group with a resource CLSID of its own.
		/// </summary>
		public void CreateActionGroup(string bstrGroupName)
		{
			if (null != m_oGroups.Find(o => Is(o, bstrGroupName)))
				throw SecurityErrors.Fail(SecurityErrors.FTSECURITY_E_GROUP_ALREADY_EXISTS, "The action group '{0}' already exists.", bstrGroupName);
			ActionGroup oGroup			= new ActionGroup();
			oGroup.m_strName			= bstrGroupName;
			oGroup.m_strResourceCLSID	= Guid.NewGuid().ToString("B").ToUpperInvariant();
			m_oGroups.Add(oGroup);
		}

		/// <summary>
		/// Replaces the group's actions with these actions of the system groups.
		/// </summary>
		public void SetActionsInGroup(string bstrGroupName, FTSecurityActionInfo[] saActions)
		{
			ActionGroup oGroup		= Group(bstrGroupName);
			oGroup.m_oActions		= saActions.Select(SystemAction).ToList();
		}

		public void RemoveActionsFromActionGroup(string bstrGroupName, FTSecurityActionInfo[] saActions)
		{
			Group(bstrGroupName).m_oActions.RemoveAll(o => saActions.Any(a => a.nActionId == o.nActionId && String.Equals(a.bstrResourceCLSID, o.bstrResourceCLSID, StringComparison.OrdinalIgnoreCase)));
		}

		private static RNASecurityActionInfo Action(string strName, string strResourceCLSID, int nActionId)
		{
			RNASecurityActionInfo oAction	= new RNASecurityActionInfo();
			oAction.bstrActionName			= strName;
			oAction.bstrResourceCLSID		= strResourceCLSID;
			oAction.bstrActionProvCLSID		= SecurityServer.FTS_SOLVITO_ACTION_PROV_CLSID;
			oAction.nActionId				= nActionId;
			return oAction;
		}

		private static bool Is(ActionGroup oGroup, string strName)
		{
			return String.Equals(oGroup.m_strName, strName, StringComparison.OrdinalIgnoreCase);
		}

		private ActionGroup Group(string strName)
		{
			return m_oGroups.Find(o => Is(o, strName)) ?? throw new ArgumentException("There is no action group '" + strName + "'.");
		}

		/// <summary>
		/// The system group's action (or, id 0, the whole system group) that the record names by
		/// resource and id.
		/// </summary>
		private RNASecurityActionInfo SystemAction(FTSecurityActionInfo oAction)
		{
			foreach (ActionGroup oGroup in m_oGroups.Where(o => o.m_bSystem))
				foreach (RNASecurityActionInfo oSystemAction in new[] { oGroup.Entry }.Concat(oGroup.m_oActions))
					if (oAction.nActionId == oSystemAction.nActionId && String.Equals(oAction.bstrResourceCLSID, oSystemAction.bstrResourceCLSID, StringComparison.OrdinalIgnoreCase))
						return oSystemAction;
			throw new ArgumentException("There is no system action " + oAction.nActionId + " of resource " + oAction.bstrResourceCLSID + ".");
		}
	}
}
