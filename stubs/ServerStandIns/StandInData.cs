// Stand-in: the data file that seeds the directory server's and the security server's stand-ins
// (stubs/ServerStandIns/StandInData.xml, copied beside each program).
using System;
using System.IO;
using System.Xml;

namespace ServerStandIns
{
	/// <summary>
	/// Where the stand-ins' seed data comes from: StandInData.xml beside this assembly, the file
	/// named by the environment variable STANDIN_DATA, or the file a test sets in Path. Setting
	/// Path makes every stand-in load its section afresh.
	/// </summary>
	public static class StandInData
	{
		private static string	m_strPath		= null;
		private static int		m_nGeneration	= 0;

		/// <summary>
		/// The seed file; setting it (a test seeding its own data) starts the stand-ins afresh.
		/// </summary>
		public static string Path
		{
			get
			{
				if (null != m_strPath)
					return m_strPath;
				string strFromEnvironment = Environment.GetEnvironmentVariable("STANDIN_DATA");
				if (!String.IsNullOrEmpty(strFromEnvironment))
					return strFromEnvironment;
				return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(StandInData).Assembly.Location), "StandInData.xml");
			}
			set
			{
				m_strPath = value;
				m_nGeneration++;
			}
		}

		/// <summary>
		/// Changes each time Path is set: a stand-in that loaded its data under another generation
		/// loads it again.
		/// </summary>
		public static int Generation
		{
			get { return m_nGeneration; }
		}

		/// <summary>
		/// The named section (Directory, Security) of the seed file; a section that file leaves out
		/// comes from StandInData.xml beside this assembly, so a file may seed one stand-in alone.
		/// </summary>
		public static XmlElement LoadSection(string strSection)
		{
			XmlDocument oDocument = new XmlDocument();
			oDocument.Load(Path);
			XmlElement oSection = oDocument.DocumentElement[strSection];
			if (null == oSection && Path != DefaultPath)
				oDocument.Load(DefaultPath);
			oSection = oDocument.DocumentElement[strSection];
			if (null == oSection)
				throw new InvalidDataException(String.Format("{0} has no {1} section.", Path, strSection));
			return oSection;
		}

		private static string DefaultPath
		{
			get { return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(StandInData).Assembly.Location), "StandInData.xml"); }
		}
	}
}
