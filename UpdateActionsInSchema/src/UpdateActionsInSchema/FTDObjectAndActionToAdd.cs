/*
 * Plain value holders for one action read from the input actions file: its product, action name
 * and ID, plus the names of schema objects that should reference it.
 */
using System.Collections;

namespace UpdateActionsInSchema
{
	internal struct FTDObject
	{
		private string m_strFTDObjectName;

		public string Name
		{
			get { return m_strFTDObjectName; }
			set { m_strFTDObjectName = value; }
		}
	}

	internal struct ActionToAdd
	{
		private string m_strProductName;
		private string m_strActionName;
		private string m_strID;
		/// <summary>
		/// Holds FTDObject values and stays null when the input names no referencing objects;
		/// copies of this struct share the same list.
		/// </summary>
		private ArrayList m_referencedBy;

		public string ProductName
		{
			get { return m_strProductName; }
			set { m_strProductName = value; }
		}

		public string ActionName
		{
			get { return m_strActionName; }
			set { m_strActionName = value; }
		}

		public string ID
		{
			get { return m_strID; }
			set { m_strID = value; }
		}

		public ArrayList ReferencedBy
		{
			get { return m_referencedBy; }
			set { m_referencedBy = value; }
		}
	}

}
