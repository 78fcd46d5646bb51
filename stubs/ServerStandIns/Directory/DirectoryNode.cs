// Stand-in for the directory server's store: one object of the directory (a scope, a container or
// a leaf) with its committed properties, as the server keeps it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SolviTo.Security.Interop;

namespace ServerStandIns.Directory
{
	/// <summary>
	/// One object of the in-memory directory tree. Its properties hold what SetInfo committed,
	/// under case-insensitive names; the objects that bind it (DirectoryObject) stage their Puts
	/// apart until then.
	/// </summary>
	internal class DirectoryNode
	{
		public string							Name;
		public string							Class;
		public string							GUID;
		/// <summary>The scope's CLSID; null below the scope.</summary>
		public string							ScopeCLSID;
		public DirectoryNode					Parent;
		public List<DirectoryNode>				Children	= new List<DirectoryNode>();
		public Dictionary<string, object>		Properties	= new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public DirectoryNode(string strName, string strClass, string strGUID, DirectoryNode oParent)
		{
			Name	= strName;
			Class	= strClass;
			GUID	= strGUID ?? Guid.NewGuid().ToString("B").ToUpperInvariant();
			Parent	= oParent;
		}

		/// <summary>
		/// The scope this object belongs to (itself for a scope).
		/// </summary>
		public DirectoryNode Scope
		{
			get { return (null == Parent) ? this : Parent.Scope; }
		}

		/// <summary>
		/// RNA://scope/container/.../name
		/// </summary>
		public string ADsPath
		{
			get { return (null == Parent) ? "RNA://" + Name : Parent.ADsPath + "/" + Name; }
		}

		/// <summary>
		/// The child of that name (case-insensitive), or null.
		/// </summary>
		public DirectoryNode Child(string strName)
		{
			return Children.Find(o => String.Equals(o.Name, strName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Reads a Scope or Object element of the data file (its Property elements and its Object
		/// children): the format DirectoryScope.Backup writes.
		/// </summary>
		public static DirectoryNode Load(XmlElement oElement, DirectoryNode oParent)
		{
			DirectoryNode oNode	= new DirectoryNode(oElement.GetAttribute("Name"), oElement.GetAttribute("Class"), oElement.GetAttributeNode("GUID")?.Value, oParent);
			if (null == oParent)
				oNode.ScopeCLSID = oElement.GetAttribute("CLSID");
			foreach (XmlElement oChild in oElement.ChildNodes.OfType<XmlElement>())
			{
				if ("Property" == oChild.Name)
					oNode.Properties[oChild.GetAttribute("Name")] = ValueFromText(oChild.GetAttribute("Type"), oChild.InnerText, oNode.Scope.ScopeCLSID);
				else if ("Object" == oChild.Name)
					oNode.Children.Add(Load(oChild, oNode));
			}
			return oNode;
		}

		/// <summary>
		/// Writes this object, its properties and its children in the format Load reads.
		/// </summary>
		public void Save(XmlWriter oWriter)
		{
			oWriter.WriteStartElement((null == Parent) ? "Scope" : "Object");
			oWriter.WriteAttributeString("Name", Name);
			oWriter.WriteAttributeString("Class", Class);
			oWriter.WriteAttributeString("GUID", GUID);
			if (null != ScopeCLSID)
				oWriter.WriteAttributeString("CLSID", ScopeCLSID);
			foreach (KeyValuePair<string, object> oProperty in Properties)
			{
				string strType;
				string strText = TextFromValue(oProperty.Value, out strType);
				oWriter.WriteStartElement("Property");
				oWriter.WriteAttributeString("Name", oProperty.Key);
				oWriter.WriteAttributeString("Type", strType);
				oWriter.WriteString(strText);
				oWriter.WriteEndElement();
			}
			foreach (DirectoryNode oChild in Children)
				oChild.Save(oWriter);
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// A property value from its text and VARIANT type name; a security descriptor (VT_UNKNOWN)
		/// is the scope's packed form (DirectoryScope.PackDescriptor) in base64.
		/// </summary>
		private static object ValueFromText(string strType, string strText, string strScopeCLSID)
		{
			switch (strType)
			{
				case "VT_EMPTY":			return null;
				case "VT_BSTR":				return strText;
				case "VT_I2":				return XmlConvert.ToInt16(strText);
				case "VT_I4":				return XmlConvert.ToInt32(strText);
				case "VT_BOOL":				return XmlConvert.ToBoolean(strText);
				case "VT_ARRAY|VT_UI1":		return Convert.FromBase64String(strText);
				case "VT_UNKNOWN":			return DirectoryScope.UnpackDescriptor(Convert.FromBase64String(strText), strScopeCLSID);
				default:					throw new XmlException("Unknown property type " + strType);
			}
		}

		/// <summary>
		/// The text and VARIANT type name of a property value, as ValueFromText reads them.
		/// </summary>
		private static string TextFromValue(object oValue, out string strType)
		{
			if (null == oValue)						{ strType = "VT_EMPTY"; return ""; }
			if (oValue is string)					{ strType = "VT_BSTR"; return (string)oValue; }
			if (oValue is short)					{ strType = "VT_I2"; return XmlConvert.ToString((short)oValue); }
			if (oValue is int)						{ strType = "VT_I4"; return XmlConvert.ToString((int)oValue); }
			if (oValue is bool)						{ strType = "VT_BOOL"; return XmlConvert.ToString((bool)oValue); }
			if (oValue is byte[])					{ strType = "VT_ARRAY|VT_UI1"; return Convert.ToBase64String((byte[])oValue); }
			if (oValue is IRNASecurityDescriptor)	{ strType = "VT_UNKNOWN"; return Convert.ToBase64String(DirectoryScope.PackDescriptor((IRNASecurityDescriptor)oValue)); }
			throw new InvalidCastException("A property of type " + oValue.GetType() + " can't be written.");
		}
	}
}
