// Stand-in for the directory server's schema: the classes of its objects and their properties'
// attributes and localized strings, as the property grid (011) reads them.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using SolviTo.Directory.Interop;

namespace ServerStandIns.Directory
{
	/// <summary>
	/// The Schema element of the data file: Class elements (by Name) holding Property elements,
	/// whose XML attributes are the property's attributes (Name, ValueType, ReadOnly, Hidden,
	/// Category, Min, Max...) and whose String children (by Name) its localized strings.
	/// </summary>
	public class DirectorySchema : IFTDSchema
	{
		/// <summary>E_ADS_UNKNOWN_OBJECT: no class of that name.</summary>
		public const int E_ADS_UNKNOWN_OBJECT = unchecked((int)0x80005004);

		private XmlElement m_oSchema;

		internal DirectorySchema(XmlElement oSchema)
		{
			m_oSchema = oSchema;
		}

		public FTDClassSchema GetClassSchema(string bstrClass)
		{
			XmlElement oClass = Named(m_oSchema, "Class", bstrClass);
			if (null == oClass)
				throw new COMException("The directory schema has no class " + bstrClass, E_ADS_UNKNOWN_OBJECT);
			return new ClassSchema(oClass);
		}

		public object Query(string bstrQuery) { throw new NotImplementedException(); }
		public void GetSchemaVersion(ref uint pdwVersionMajor, ref uint pdwVersionMinor) { throw new NotImplementedException(); }
		public object GetContainedByDirectoryObject(object pIUnkADs) { throw new NotImplementedException(); }

		/// <summary>
		/// The child element of that element name whose Name attribute is strName, or null.
		/// </summary>
		internal static XmlElement Named(XmlElement oParent, string strElement, string strName)
		{
			return (null == oParent) ? null : oParent.ChildNodes.OfType<XmlElement>().FirstOrDefault(o => strElement == o.Name && strName == o.GetAttribute("Name"));
		}
	}

	/// <summary>
	/// One class of the schema: the enumerator of its properties.
	/// </summary>
	public class ClassSchema : FTDClassSchema
	{
		private XmlElement m_oClass;

		internal ClassSchema(XmlElement oClass)
		{
			m_oClass = oClass;
		}

		public object _NewEnumFTDProperties
		{
			get { return new PropertySchemaEnumerator(m_oClass.ChildNodes.OfType<XmlElement>().Where(o => "Property" == o.Name).ToArray()); }
		}

		public FTDProperty get_FTDProperty(string bstrPropame) { throw new NotImplementedException(); }
		public object get_Attribute(string bstrName) { throw new NotImplementedException(); }
		public string get_ResourceStringExt(string bstrStringName) { throw new NotImplementedException(); }
		public void GetChildNodeAttributeValue(string bstrQuery, string bstrAttributeName, out string pbstrAttrValue) { throw new NotImplementedException(); }
	}

	/// <summary>
	/// Walks a class's properties, as many at a time as asked for.
	/// </summary>
	public class PropertySchemaEnumerator : IEnumFTDProperties
	{
		private XmlElement[]	m_aProperties;
		private int				m_nNext;

		internal PropertySchemaEnumerator(XmlElement[] aProperties)
		{
			m_aProperties = aProperties;
		}

		public void Next(uint nElems, FTDProperty[] pIFTDProperty, out uint pnFetched)
		{
			pnFetched = 0;
			while (pnFetched < nElems && m_nNext < m_aProperties.Length)
				pIFTDProperty[pnFetched++] = new PropertySchema(m_aProperties[m_nNext++]);
		}

		public void Skip(uint nElems) { throw new NotImplementedException(); }
		public void Reset() { throw new NotImplementedException(); }
		public void Clone(out EnumFTDProperties ppenum) { throw new NotImplementedException(); }
	}

	/// <summary>
	/// One property of a class: its attributes and its localized strings. One it doesn't have
	/// throws E_ADS_PROPERTY_NOT_FOUND.
	/// </summary>
	public class PropertySchema : FTDProperty
	{
		private XmlElement m_oProperty;

		internal PropertySchema(XmlElement oProperty)
		{
			m_oProperty = oProperty;
		}

		public string get_Attribute(string bstrStringName)
		{
			if (!m_oProperty.HasAttribute(bstrStringName))
				throw new COMException("The property has no attribute " + bstrStringName, DirectoryObject.E_ADS_PROPERTY_NOT_FOUND);
			return m_oProperty.GetAttribute(bstrStringName);
		}

		public string get_ResourceStringExt(string bstrStringName)
		{
			XmlElement oString = DirectorySchema.Named(m_oProperty, "String", bstrStringName);
			if (null == oString)
				throw new COMException("The property has no string " + bstrStringName, DirectoryObject.E_ADS_PROPERTY_NOT_FOUND);
			return oString.InnerText;
		}
	}
}
