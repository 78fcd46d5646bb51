/*
 * Checks both directions between LCIDs and RFC 1766 names: the round trip on 1033 and the
 * traditional-sort Spanish name for 1034. An unknown name or a negative LCID must throw
 * ArgumentException or a subclass.
 */
using System;
using System.Globalization;
using LSCultureInfo;
using Xunit;

namespace Program.Tests
{
	/// <summary>
	/// LSCultureInfo's two jobs, through the class a script host creates.
	/// </summary>
	public class LSCultureInfoTests
	{
		[Fact]
		public void LcidToNameAndBack()
		{
			ILSCultureInfo oCulture = new LSCultureInfoClass();
			Assert.Equal("en-US", oCulture.GetRfc1766FromLcid(1033));
			Assert.Equal(1033, oCulture.GetLcidFromRfc1766("en-US"));
			Assert.Equal("es-ES_tradnl", oCulture.GetRfc1766FromLcid(1034));
		}

		[Fact]
		public void UnknownNameOrLcidIsRejected()
		{
			ILSCultureInfo oCulture = new LSCultureInfoClass();
			Assert.ThrowsAny<ArgumentException>(() => oCulture.GetLcidFromRfc1766("xx-NOT-A-NAME-1"));
			Assert.ThrowsAny<ArgumentException>(() => oCulture.GetRfc1766FromLcid(-5));
		}
	}
}
