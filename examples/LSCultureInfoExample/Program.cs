using System;
using LSCultureInfo;

namespace LSCultureInfoExample
{
	/// <summary>
	/// Does a script host's part: creates LSCultureInfoClass and calls both of its calls.
	/// Usage: LSCultureInfoExample.exe LCID RFC1766-NAME
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.WriteLine("usage: LSCultureInfoExample.exe <lcid> <rfc1766 name>");
				return 1;
			}
			ILSCultureInfo oCulture = new LSCultureInfoClass();
			Console.WriteLine("GetRfc1766FromLcid({0}) = {1}", args[0], oCulture.GetRfc1766FromLcid(int.Parse(args[0])));
			Console.WriteLine("GetLcidFromRfc1766({0}) = {1}", args[1], oCulture.GetLcidFromRfc1766(args[1]));
			return 0;
		}
	}
}
