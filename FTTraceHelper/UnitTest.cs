/*
 * Lets test builds force values and exceptions at chosen call sites. All public methods carry
 * [Conditional("UNITTEST")], so calls to them are dropped unless that symbol is defined. Each
 * forcing call asks CallNumber how many times its calling line has run before. For the first nMax
 * calls from a line it substitutes the matching replacement or throws, and after that it leaves
 * the data alone. Any forcing sets a shared flag that stays set until ForcedClear, and Forced
 * reads it.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;

namespace FTTraceHelper
{
	internal class UnitTest
	{
		/// <summary>
		/// Maps a call-site key (source file name followed by line number) to the zero-based count
		/// of the last call from that site.
		/// </summary>
		private static Hashtable m_hashCalls = new Hashtable();
		private static bool m_bForced = false;

		[Conditional("UNITTEST")]
		static public void Forced( ref bool bForced )
		{
			bForced = m_bForced;
		}

		[Conditional("UNITTEST")]
		static public void ForcedClear()
		{
			m_bForced = false;
		}

		[Conditional("UNITTEST")]
		static public void ForceValue( ref string data, string[]replacements )
		{
			int i;
			if ( CallNumber( out i, replacements.GetLength(0) ) )
			{
				data = replacements[i];
				m_bForced = true;
			}
		}
		[Conditional("UNITTEST")]
		static public void ForceValue( ref StringBuilder data, string[]replacements )
		{
			int i;
			if ( CallNumber( out i, replacements.GetLength(0) ) )
			{
				// Clears and refills the caller's existing builder in place.
				data.Remove( 0, data.Length );
				data.Append( replacements[i] );
				m_bForced = true;
			}
		}
		[Conditional("UNITTEST")]
		static public void ForceValue( ref object data, object[]replacements )
		{
			int i;
			if ( CallNumber( out i, replacements.GetLength(0) ) )
			{
				data = replacements[i];
				m_bForced = true;
			}
		}
		[Conditional("UNITTEST")]
		static public void ForceValue( ref bool data, bool[]replacements )
		{
			int i;
			if ( CallNumber( out i, replacements.GetLength(0) ) )
			{
				data = replacements[i];
				m_bForced = true;
			}
		}
		[Conditional("UNITTEST")]
		static public void ForceValue( ref uint data, uint[]replacements )
		{
			int i;
			if ( CallNumber( out i, replacements.GetLength(0) ) )
			{
				data = replacements[i];
				m_bForced = true;
			}
		}

		[Conditional("UNITTEST")]
		static public void ForceException()
		{
			int i;
			// nMax of 1 means only the first call from each site throws, so a retry from that site
			// goes through.
			if ( CallNumber( out i, 1 ) )
			{
				m_bForced = true;
				StackFrame frame = new StackFrame( 1, false );
				throw new Exception( "Exception Forced from " + frame.GetMethod() );
			}
		}
		[Conditional("UNITTEST")]
		static public void ForceCOMException()
		{
			int i;
			if ( CallNumber( out i, 1 ) )
			{
				m_bForced = true;
				StackFrame frame = new StackFrame( 1, false );
				throw new COMException( "COMException Forced from " + frame.GetMethod(), 0x08006666 );
			}
		}

		static private bool CallNumber( out int i, int nMax )
		{
			// find out the current file name
			StackFrame frame = new StackFrame( 2, true );
			string strFileName = frame.GetFileName() + frame.GetFileLineNumber().ToString();
			object ocurrent;
			try
			{
				// The lookup, insert and increment run under a lock on the table, so concurrent
				// calls from one site each receive a distinct index.
				Monitor.Enter( m_hashCalls );
				if ( !m_hashCalls.ContainsKey( strFileName ) )
				{
					// Starting at -1 makes the first pre-increment yield 0. With three
					// replacements, calls 1 to 3 from one line get indexes 0, 1 and 2. Call 4 gets
					// 3, which is not below nMax, so nothing is forced.
					m_hashCalls.Add( strFileName, -1 );
				}
				ocurrent = m_hashCalls[strFileName];
				i = (int)ocurrent;
				m_hashCalls[strFileName] = ++i;
			}
			finally
			{
				Monitor.Exit( m_hashCalls );
			}

			if ( i < nMax )
			{
				StringBuilder strData = new StringBuilder( "Forced data @ " );
				strData.Append( strFileName.ToString() );
				strData.Append( "\n" );
				Trace.WriteLine( strData.ToString() );
				return true;
			}
			return false;
		}
	}
}
