using System;
using SolviTo.Directory.Interop;
using System.Runtime.InteropServices;

namespace FTDPropertyGridControl{
	/// <summary>
	/// This class wraps the COM interface .
	/// </summary>
	internal  class IFTDPropertyWrapper
    {
		/// <summary>
		/// Owns this COM reference. Dispose(true) releases it.
		/// </summary>
		private IFTDProperty m_iProperty;

		/// <summary>
		/// Required for this wrapper.
		/// </summary>
        public IFTDPropertyWrapper(IFTDProperty iFTDProperty)
        {
            m_iProperty = iFTDProperty;
        }

		/// <summary>
		/// Gets the String resource id for the resourceids.
		/// </summary>
        public string get_ResourceStringExt(string propertyName)
        {
            // A failed COM call comes back as null instead of an exception, so callers must treat
            // null as "not available".
            try
			{
				return m_iProperty.get_ResourceStringExt(propertyName);
			}
			catch(Exception)
			{
                return null;
			}
        }

		/// <summary>
		/// Gets the attributes.
		/// </summary>
        public string get_Attribute(string attributeName)
        {
			try
			{
				return m_iProperty.get_Attribute(attributeName);
			}
			catch
			{
                return null;
			}
        }

		#region Component Disposal
		/// <summary>
		/// Dispose the object.
		/// </summary>
        public void Dispose(bool bDisposing)
        {
			// Only explicit disposal releases the reference, and repeated calls are harmless
			// because the field is nulled after release.
			if (bDisposing)
			{
                if(m_iProperty != null)
                {
                    Marshal.ReleaseComObject(m_iProperty);
				    m_iProperty = null;
                }
			}
        }
		#endregion
    }
    
}
