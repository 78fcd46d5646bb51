// Stand-in: the security server's property bag class (FTServiceParamsClass), which can't be had
// here: named values that account properties and provider parameters travel in.
using System;
using System.Collections.Generic;

namespace SolviTo.Security.Interop
{
	/// <summary>
	/// A property bag, empty when new. Names are compared without regard to case.
	/// </summary>
	public class FTServiceParamsClass : FTServiceParams
	{
		private readonly Dictionary<string, object> m_oValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// The value written under the name, or null.
		/// </summary>
		public void RemoteRead(string pszPropName, out object pVar, IErrorLog pErrorLog, uint varType, object pUnkObj)
		{
			m_oValues.TryGetValue(pszPropName, out pVar);
		}

		public void Write(string pszPropName, ref object pVar)
		{
			m_oValues[pszPropName] = pVar;
		}
	}
}
