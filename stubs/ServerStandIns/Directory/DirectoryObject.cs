// Stand-in for the directory server's ADSI objects: what DirectoryEntry.NativeObject hands out for
// an RNA:// path below a scope, seen through IADs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SolviTo.ActiveDS.Interop;

namespace ServerStandIns.Directory
{
	/// <summary>
	/// One binding of a directory object, as ADSI gives it: Put stages a value in this binding's
	/// property cache, SetInfo commits the cache to the directory, GetInfo drops it; Get reads the
	/// cache, then the directory.
	/// </summary>
	public class DirectoryObject : IADs
	{
		/// <summary>E_ADS_PROPERTY_NOT_FOUND: Get of a property the object doesn't hold.</summary>
		public const int E_ADS_PROPERTY_NOT_FOUND = unchecked((int)0x8000500D);

		internal DirectoryNode					m_oNode;
		private Dictionary<string, object>		m_dictCache	= new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		internal DirectoryObject(DirectoryNode oNode)
		{
			m_oNode = oNode;
		}

		/// <summary>
		/// How many properties the object holds, committed or staged (DirectoryEntry.Properties.Count).
		/// </summary>
		public int PropertyCount
		{
			get { return m_oNode.Properties.Keys.Union(m_dictCache.Keys, StringComparer.OrdinalIgnoreCase).Count(); }
		}

		public string Name		{ get { return m_oNode.Name; } }
		public string Class		{ get { return m_oNode.Class; } }
		public string GUID		{ get { return m_oNode.GUID; } }
		public string ADsPath	{ get { return m_oNode.ADsPath; } }
		public string Parent	{ get { return (null == m_oNode.Parent) ? "RNA:" : m_oNode.Parent.ADsPath; } }
		public string Schema	{ get { throw new NotImplementedException(); } }

		public void GetInfo()
		{
			m_dictCache.Clear();
		}

		public void SetInfo()
		{
			foreach (KeyValuePair<string, object> oStaged in m_dictCache)
				m_oNode.Properties[oStaged.Key] = oStaged.Value;
			m_dictCache.Clear();
		}

		public object Get(string bstrName)
		{
			object oValue;
			if (m_dictCache.TryGetValue(bstrName, out oValue) || m_oNode.Properties.TryGetValue(bstrName, out oValue))
				return oValue;
			throw new COMException("The directory property cannot be found in the cache: " + bstrName, E_ADS_PROPERTY_NOT_FOUND);
		}

		public void Put(string bstrName, object vProp)
		{
			m_dictCache[bstrName] = vProp;
		}

		public object GetEx(string bstrName) { throw new NotImplementedException(); }
		public void PutEx(int lnControlCode, string bstrName, object vProp) { throw new NotImplementedException(); }
		public void GetInfoEx(object vProperties, int lnReserved) { throw new NotImplementedException(); }
	}
}
