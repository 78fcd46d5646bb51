// Stand-in for System.DirectoryServices.DirectoryEntry (ADSI), for the RNA: paths the programs
// bind: "RNA:" (the namespace root) and "RNA://$Global/...", "RNA://$Local/..." (the directory
// server stand-in's objects, ServerStandIns.Directory.DirectoryServer).
using System;
using System.Reflection;
using ServerStandIns.Directory;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.DirectoryServices
{
	/// <summary>
	/// A directory object by its ADsPath. As in ADSI, the path is bound on first use (NativeObject,
	/// SchemaClassName, Properties), not by the constructor; a path of no object throws there the
	/// directory's COMException (RNA_E_GETDIRITEMFROMPATHFAILED).
	/// </summary>
	public class DirectoryEntry : IDisposable
	{
		private string	m_strPath;
		private object	m_oNativeObject;
		private bool	m_bDisposed;

		public DirectoryEntry(string path)
		{
			m_strPath = path;
		}

		/// <summary>
		/// The bound object: the provider's own object, which the callers cast to its interfaces.
		/// </summary>
		public object NativeObject
		{
			get
			{
				if (m_bDisposed)
					throw new ObjectDisposedException(GetType().Name);
				if (null == m_oNativeObject)
					m_oNativeObject = DirectoryServer.Bind(m_strPath);
				return m_oNativeObject;
			}
		}

		/// <summary>
		/// The object's schema class (IADs.Class).
		/// </summary>
		public string SchemaClassName
		{
			get { return ((DirectoryObject)NativeObject).Class; }
		}

		/// <summary>
		/// The object's properties.
		/// </summary>
		public PropertyCollection Properties
		{
			get { return new PropertyCollection((DirectoryObject)NativeObject); }
		}

		public void Dispose()
		{
			m_oNativeObject	= null;
			m_bDisposed		= true;
		}
	}

	/// <summary>
	/// The properties of a bound directory object.
	/// </summary>
	public class PropertyCollection
	{
		private DirectoryObject m_oObject;

		internal PropertyCollection(DirectoryObject oObject)
		{
			m_oObject = oObject;
		}

		/// <summary>
		/// How many properties the object holds.
		/// </summary>
		public int Count
		{
			get { return m_oObject.PropertyCount; }
		}
	}
}
