// Stand-in: a security descriptor of the security server that can't be had here (a list of access
// control entries, IRNASecurityDescriptor). Its ConfigurePolicy is the server's own dialog; this
// stand-in keeps it minimal: it shows nothing and answers as a user pressing OK at once would
// (true, the entries unchanged).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SolviTo.Security.Interop;

namespace ServerStandIns.Security
{
	/// <summary>
	/// Access control entries by position. Each entry also has an index of its own, which stays
	/// while entries before it come and go; RemoveACE takes that index.
	/// </summary>
	public class SecurityDescriptor : IRNASecurityDescriptor
	{
		private const int E_INVALIDARG = unchecked((int)0x80070057);

		private readonly List<KeyValuePair<int, RNASecurityAceInfo>>	m_oEntries		= new List<KeyValuePair<int, RNASecurityAceInfo>>();
		private int														m_nNextIndex	= 1;

		public int ACECount
		{
			get { return m_oEntries.Count; }
		}

		/// <summary>
		/// Appends the entry; returns its position.
		/// </summary>
		public int AddACE(ref RNASecurityAceInfo pAceInfo)
		{
			m_oEntries.Add(new KeyValuePair<int, RNASecurityAceInfo>(m_nNextIndex++, pAceInfo));
			return m_oEntries.Count - 1;
		}

		/// <summary>
		/// The entry in new CoTaskMem memory, which the caller frees; E_INVALIDARG past the end.
		/// </summary>
		public int GetACE(int nPosition, out IntPtr ppAceInfo)
		{
			ppAceInfo = IntPtr.Zero;
			if (nPosition < 0 || nPosition >= m_oEntries.Count)
				return E_INVALIDARG;
			ppAceInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(RNASecurityAceInfo)));
			Marshal.StructureToPtr(m_oEntries[nPosition].Value, ppAceInfo, false);
			return 0;
		}

		public int GetACEIndex(int nPosition)
		{
			if (nPosition < 0 || nPosition >= m_oEntries.Count)
				throw new ArgumentException("There is no entry at position " + nPosition + ".");
			return m_oEntries[nPosition].Key;
		}

		public void RemoveACE(int nIndex)
		{
			if (0 == m_oEntries.RemoveAll(o => nIndex == o.Key))
				throw new ArgumentException("There is no entry with index " + nIndex + ".");
		}

		public bool ConfigurePolicy(string bstrScopeID, ref FTSecurityConfigInfo pConfigInfo, string bstrObjectName)
		{
			return true;
		}
	}
}
