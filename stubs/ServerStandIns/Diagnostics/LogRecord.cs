// Stand-in: the data of one of the diagnostics server's log items, and the form it is saved in
// (the event log entry's data, and what the item loads and marshals).
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ServerStandIns.Diagnostics
{
	/// <summary>
	/// One log item's data. Saved as: a 32-bit length of the rest, then (BinaryWriter, UTF-8)
	/// provider, location, date and time (DateTime.ToBinary), user name, severity, audience,
	/// verbosity, message, user description, the argument count and each argument (a tag, 0 none,
	/// 1 text, 2 date and time, then its value); each text is a presence flag, then the text.
	/// </summary>
	internal class LogRecord
	{
		public string	Provider;
		public string	Location;
		public DateTime	DateTime;
		public string	UserName;
		public int		Severity;
		public int		Audience;
		public int		Verbosity;
		public string	Message;
		public string	UserDescription;
		/// <summary>
		/// The message's arguments: null, text or DateTime (other values are kept as their text).
		/// </summary>
		public object[]	Args;

		/// <summary>
		/// The message text in the current thread's culture: the message, its arguments put in.
		/// </summary>
		public string Description()
		{
			if (0 == Args.Length)
				return Message;
			return String.Format(CultureInfo.CurrentCulture, Message, Args);
		}

		/// <summary>
		/// A parameter by name: "location", "provider", "datetime", "severity", "audience",
		/// "verbosity", "username", "userdescription".
		/// </summary>
		public object GetParam(string strName)
		{
			switch (strName)
			{
				case "location":		return Location;
				case "provider":		return Provider;
				case "datetime":		return DateTime;
				case "severity":		return Severity;
				case "audience":		return Audience;
				case "verbosity":		return Verbosity;
				case "username":		return UserName;
				case "userdescription":	return UserDescription;
			}
			throw new ArgumentException("No such parameter: " + strName, "bstrName");
		}

		/// <summary>
		/// The saved form, its length first.
		/// </summary>
		public byte[] Save()
		{
			MemoryStream oBody = new MemoryStream();
			BinaryWriter oWriter = new BinaryWriter(oBody, Encoding.UTF8);
			WriteText(oWriter, Provider);
			WriteText(oWriter, Location);
			oWriter.Write(DateTime.ToBinary());
			WriteText(oWriter, UserName);
			oWriter.Write(Severity);
			oWriter.Write(Audience);
			oWriter.Write(Verbosity);
			WriteText(oWriter, Message);
			WriteText(oWriter, UserDescription);
			oWriter.Write(Args.Length);
			foreach (object oArg in Args)
			{
				if (null == oArg)
					oWriter.Write((byte)0);
				else if (oArg is DateTime)
				{
					oWriter.Write((byte)2);
					oWriter.Write(((DateTime)oArg).ToBinary());
				}
				else
				{
					oWriter.Write((byte)1);
					WriteText(oWriter, Convert.ToString(oArg, CultureInfo.InvariantCulture));
				}
			}
			oWriter.Flush();

			byte[] a_bySaved = new byte[4 + oBody.Length];
			BitConverter.GetBytes((int)oBody.Length).CopyTo(a_bySaved, 0);
			oBody.ToArray().CopyTo(a_bySaved, 4);
			return a_bySaved;
		}

		/// <summary>
		/// A record from the saved form's body (what follows its length).
		/// </summary>
		public static LogRecord Load(byte[] a_byBody)
		{
			BinaryReader oReader = new BinaryReader(new MemoryStream(a_byBody), Encoding.UTF8);
			LogRecord oRecord = new LogRecord();
			oRecord.Provider = ReadText(oReader);
			oRecord.Location = ReadText(oReader);
			oRecord.DateTime = DateTime.FromBinary(oReader.ReadInt64());
			oRecord.UserName = ReadText(oReader);
			oRecord.Severity = oReader.ReadInt32();
			oRecord.Audience = oReader.ReadInt32();
			oRecord.Verbosity = oReader.ReadInt32();
			oRecord.Message = ReadText(oReader);
			oRecord.UserDescription = ReadText(oReader);
			oRecord.Args = new object[oReader.ReadInt32()];
			for (int i = 0; i < oRecord.Args.Length; i++)
			{
				switch (oReader.ReadByte())
				{
					case 1:	oRecord.Args[i] = ReadText(oReader); break;
					case 2:	oRecord.Args[i] = DateTime.FromBinary(oReader.ReadInt64()); break;
				}
			}
			return oRecord;
		}

		private static void WriteText(BinaryWriter oWriter, string strText)
		{
			oWriter.Write(null != strText);
			if (null != strText)
				oWriter.Write(strText);
		}

		private static string ReadText(BinaryReader oReader)
		{
			return oReader.ReadBoolean() ? oReader.ReadString() : null;
		}
	}
}
