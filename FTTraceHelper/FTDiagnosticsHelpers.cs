/*
 * Writes diagnostic reports to the System.Diagnostics trace listeners. Each report starts with the
 * simple name of the calling assembly and may carry caller-supplied text. One entry point logs
 * every message in an exception chain, followed by the innermost exception's own stack trace. The
 * other logs the current call stack frame by frame.
 */
using System;
using System.Text;
using System.Threading;
using System.Diagnostics;

namespace FTTraceHelper
{
	internal class FTDiagnosticsHelpers
	{
		/// <summary>
		/// Builds one multi-line report and sends it as a single Trace.WriteLine, so listeners get
		/// the whole report in one piece.
		/// </summary>
		public static void WriteExceptionToDiagnosticLog(Exception e, string strAdditionalInformation)
		{
			string strAppName = GetApplicationName();
			StringBuilder strData = new StringBuilder( strAppName );
			strData.Append( " - Unexpected Exception: \n" );
			
			// By the end of the loop this holds the innermost exception, so its stack trace is the
			// one logged. If e is null, no messages are written and no stack text follows the
			// header.
			Exception exceptLast = e;
			// Messages go outermost first, one per line, each indented by a tab, e.g. an outer "A"
			// wrapping "B" gives "\tA\n\tB\n".
			while( e != null )
			{
				strData.Append( '\t' );
				strData.Append( e.Message );
				strData.Append( '\n' );

				exceptLast = e;
				e = e.InnerException;
			}

			if ( strAdditionalInformation != null && strAdditionalInformation.Length > 0 )
			{
				strData.Append( "Additional Information:\n\t" );
				strData.Append( strAdditionalInformation );
				strData.Append( '\n' );
			}

			// dump stack trace
			StackTrace trace = new StackTrace( 1, true );
			strData.Append( "Stack trace" );
			// The thread name is added only when one was set, giving "Stack trace - Worker : \n"
			// instead of "Stack trace: \n".
			if ( Thread.CurrentThread.Name != null )
			{
				strData.Append( " - " );
				strData.Append( Thread.CurrentThread.Name );
				strData.Append( ' ' );
			}
			strData.Append( ": \n" );
			if ( exceptLast != null )
				strData.Append( exceptLast.StackTrace );
			Trace.WriteLine( strData.ToString() );
		}

		/// <summary>
		/// Reports the stack of the current thread rather than of an exception. Frame 0 is this
		/// method itself.
		/// </summary>
		public static void WriteStackTraceToDiagnosticLog(string strAdditionalInformation)
		{
			// prepend Application name to strAdditionalInformation
			string strAppName = GetApplicationName();
			StringBuilder strData = new StringBuilder( strAppName );
			strData.Append( '\n' );
			if ( strAdditionalInformation != null && strAdditionalInformation.Length > 0 )
			{
				strData.Append( "Additional Information: \n\t" );
				strData.Append( strAdditionalInformation );
				strData.Append( '\n' );
			}

			StackTrace trace = new StackTrace( true );
			strData.Append( "Stack trace" );
			if ( Thread.CurrentThread.Name != null )
			{
				strData.Append( " - " );
				strData.Append( Thread.CurrentThread.Name );
			}
			strData.Append( " :\n" );
			// Each frame becomes "\tmethod" or "\tmethod @ line in file".
			for( int nFrame = 0; nFrame < trace.FrameCount; nFrame++ )
			{
				StackFrame frame = trace.GetFrame( nFrame );
				strData.Append( "\t" );
				strData.Append( frame.GetMethod() );
				// Get the source file name if there is one, the StackTrace methods can fail if the 
				// files are not located on the disk next to the running binary
				string fileName = frame.GetFileName();
				// Get source code line number and add to output if there is one
				if ( fileName != null ) 
				{
					strData.Append( " @ " );
					strData.Append( frame.GetFileLineNumber() );
					strData.Append( " in " );
					strData.Append( fileName );
				}
				strData.Append( "\n" );
			} // end for

			Trace.WriteLine( strData.ToString() );
		}


		/// <summary>
		/// Assembly.GetCallingAssembly returns the assembly of the method that calls this one. Here
		/// the only callers are the methods above.
		/// </summary>
		private static string GetApplicationName()
		{
			string strAppName = System.Reflection.Assembly.GetCallingAssembly().GetName().Name;
			return( strAppName );
		}
	}
}
