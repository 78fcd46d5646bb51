using System;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Collections;

namespace FTTraceHelper
{
	//
	// FTDiagnostics
	//
	// Various diagnostic helpers.
	//
	// Public Methods:
	//	WriteStackTraceToDiagnosticLog
	//		- create a stacktrace and write the stacktrace to the log
	//	WriteExceptionToDiagnosticLog
	//		- write the exception, innner exception and the stack trace
	//		  to the log.
	//
	// Private Methods:
	//	GetApplicationName
	//		- get the name of the calling assembly
	//

	internal class FTDiagnosticsHelpers
	{
		//FTDiagnosticsHelpers
		//
		// A class of various diagnostics tool.  Output goes to the trace listeners so both
		// debug and release configurations can have this useful information.

		//	WriteExceptionToDiagnosticLog
		//
		//	Write the exception, its inner exceptions and the stack trace of the
		//  innermost exception to the diagnostic log.
		public static void WriteExceptionToDiagnosticLog(System.Exception e, string strAdditionalInformation)
		{
			string strAssemblyName = GetApplicationName();
			StringBuilder s = new StringBuilder(strAssemblyName);
			s.Append(" - Unexpected Exception: \n");

			// innerException ends up holding the innermost exception, whose stack trace is the one
			// logged below; a null e leaves it null and logs only the header.
			Exception innerException = e;
			while (null != e)
			{
				s.Append('\t');
				s.Append(e.Message);
				s.Append('\n');
				// Assigned before stepping inward, so after the loop it still points at the last
				// non-null exception in the chain.
				innerException = e;
				e = e.InnerException;
			}

			if ((null != strAdditionalInformation) && (strAdditionalInformation.Length > 0))
			{
				s.Append("Additional Information:\n\t");
				s.Append(strAdditionalInformation);
				s.Append('\n');
			}
			// This trace is built but not used; the logged stack comes from
			// innerException.StackTrace, which is null for an exception that was never thrown.
			StackTrace  st = new StackTrace(1, true);
			s.Append("Stack trace");
			if (null != Thread.CurrentThread.Name)
			{
				s.Append(" - ");
				s.Append(Thread.CurrentThread.Name);
				s.Append(' ');
			}
			s.Append(": \n");

			if ((null != innerException) && (null != innerException.StackTrace))
				s.Append(innerException.StackTrace.ToString());

			Trace.WriteLine(s.ToString());
		}

		//	WriteStackTraceToDiagnosticLog
		//
		//	This prints a stack trace to the diagnostic log and is usefull for tracing the function
		//	call stack.  Normally it is put into functions that should never get called, but
		//	something happens and they do anyway.
		public static void WriteStackTraceToDiagnosticLog(string strAdditionalInformation)
		{
			string strAssemblyName = GetApplicationName();
			StringBuilder s = new StringBuilder(strAssemblyName);
			s.Append('\n');

			if ((null != strAdditionalInformation) && (strAdditionalInformation.Length > 0))
			{
				s.Append("Additional Information: \n\t");
				s.Append(strAdditionalInformation);
				s.Append('\n');
			}
			StackTrace st = new StackTrace(true);
			s.Append("Stack trace");
			if (null != Thread.CurrentThread.Name)
			{
				s.Append(" - ");
				s.Append(Thread.CurrentThread.Name);
			}
			s.Append(" :\n");

			// Frames without a file name (no symbols) append the method but no newline, so they
			// run together with the next frame on one line.
			for (int i = 0; i < st.FrameCount; i++)
			{
				StackFrame sf = st.GetFrame(i);
				s.Append("\t");
				s.Append(sf.GetMethod());
				string strFileName = sf.GetFileName();
				if (null != strFileName)
				{
					s.Append(" @ ");
					s.Append(sf.GetFileLineNumber());
					s.Append(" in ");
					s.Append(strFileName);
					s.Append("\n");
				}
			}

			Trace.WriteLine(s.ToString());
		}

		// GetApplicationName
		//
		// Returns the name of the calling assembly.
		private static string GetApplicationName()
		{
			// GetCallingAssembly is read from inside this private helper, so the name reported is
			// the assembly holding the public method that called it, here the helper's own
			// assembly.
			string strAssemblyName = Assembly.GetCallingAssembly().GetName().Name;
			return strAssemblyName;
		} //private static string GetApplicationName()
	}

	// FTTraceHelper.UnitTest
	//
	// This class assists in unit testing.  The methods are only compiled into
	// callers when the conditional compilation symbol UNITTEST is defined, so
	// release code carries no unit testing code.
	//
	// Each call site is counted; while the count is below the number of
	// replacements supplied, the value is replaced (or the exception thrown).
	internal class UnitTest
	{
		// Variables
		private static bool m_bForced = false;
		/// <summary>
		/// Keyed by source file name plus line number of the call site, valued with the index of
		/// the last call made from there; -1 means none yet.
		/// </summary>
		private static Hashtable m_hashCalls = new Hashtable();

		//Forced
		//
		// A call to this method will pass back the value in bForced.  It forwards this 
		// value from m_bForced.
		[Conditional("UNITTEST")]	
		public static void Forced (ref bool bForced)
		{
			bForced = m_bForced;
		}

		//ForcedClear
		//
		// Reset the value for another run.
		[Conditional("UNITTEST")]
		public static void ForcedClear()
		{
			m_bForced = false;
		}

		//ForceValue
		//
		// rerturn replacements for the current call.
		[Conditional("UNITTEST")]	
		public static void ForceValue (ref string data, string[] replacements)
		{
			// Get the Call number that is now being made.
			int nCall;
			// Call k (starting at 0) from a site gets replacements[k]; once k reaches the array
			// length the caller's value is left unchanged. A null array throws here.
			if(CallNumber(out nCall, replacements.GetLength(0)))
			{
				data = replacements[nCall];
				m_bForced = true;
			}

		}

		[Conditional("UNITTEST")]	
		public static void ForceValue (ref StringBuilder data, string[] replacements)
		{
			// Get the Call number that is now being made.
			int nCall;
			if(CallNumber(out nCall, replacements.GetLength(0)))
			{
				// The caller's StringBuilder is cleared and refilled in place rather than
				// replaced, so other references to it see the forced text.
				data.Remove(0,data.Length);
				data.Append(replacements[nCall]);
				m_bForced = true;
			}

		}

		[Conditional("UNITTEST")]	
		public static void ForceValue (ref object data, object[] replacements)
		{
			// Get the Call number that is now being made.
			int nCall;
			if(CallNumber(out nCall, replacements.GetLength(0)))
			{
				data = replacements[nCall];
				m_bForced = true;
			}
		}

		[Conditional("UNITTEST")]	
		public static void ForceValue (ref bool data, bool[] replacements)
		{
			// Get the Call number that is now being made.
			int nCall;
			if(CallNumber(out nCall, replacements.GetLength(0)))
			{
				data = replacements[nCall];
				m_bForced = true;
			}
		}

		[Conditional("UNITTEST")]	
		public static void ForceValue (ref uint data, uint[] replacements)
		{
			// Get the Call number that is now being made.
			int nCall;
			if(CallNumber(out nCall, replacements.GetLength(0)))
			{
				data = replacements[nCall];
				m_bForced = true;
			}
		}

		[Conditional("UNITTEST")]	
		public static void ForceException()
		{
			// Get the Call number that is now being made.
			int nCall;
			// A maximum of 1 means only the first call from each site throws; later calls from the
			// same site run normally.
			if(CallNumber(out nCall, 1)) 
			{
				m_bForced = true;
				StackFrame sf = new StackFrame(1, false);
				throw new Exception("Exception Forced from " + sf.GetMethod());
			}
		}
		// COM Specific Unit Tests

		[Conditional("UNITTEST")]
		public static void ForceCOMException()
		{
			// Get the Call number that is now being made.
			int nCall;
			if(CallNumber(out nCall, 1)) 
			{
				m_bForced = true;
				StackFrame sf = new StackFrame(1, false);
				// The HRESULT is fixed so tests can tell a forced COM failure from a real one.
				throw new System.Runtime.InteropServices.COMException("COMException Forced from " + sf.GetMethod(),
													0x08006666);
			}
		}

		// Private Methods

		//CallNumber
		//
		// Count the calls made from each call site
		private static bool CallNumber(out int i, int nMax)
		{
			// Discover where this is being called from
			StackFrame st = new StackFrame(2, true);
			// Without file and line information (no symbols) every call site yields the same key
			// and shares one counter.
			String strCallSite = st.GetFileName() + st.GetFileLineNumber().ToString();
			
			object objNumber;
			try
			{
				// The table is shared by all threads, so read-increment-write is done under one
				// lock to give each call a distinct number.
				Monitor.Enter(m_hashCalls);
				if (!m_hashCalls.ContainsKey(strCallSite))
					m_hashCalls.Add(strCallSite, -1);

				objNumber = m_hashCalls[strCallSite];
				i = (System.Int32 )objNumber;
				i++;
				m_hashCalls[strCallSite] = i;
			}
			finally
			{
				Monitor.Exit(m_hashCalls);
			}
			// Example: with three replacements, calls 0, 1 and 2 are forced and call 3 onward
			// returns false.
			if(i < nMax) 
			{
				StringBuilder s = new StringBuilder("Forced data @ ");
				s.Append(strCallSite.ToString());
				s.Append("\n");
				Trace.WriteLine(s.ToString());
				return true;
			}
			else
				return false;

		}
	}

	// FTTrace
	//
	// Method entry tracing, controlled by the "TraceSwitch" boolean switch.
	internal class FTTrace
	{
		protected static BooleanSwitch m_bTraceSwitch =
			new BooleanSwitch("TraceSwitch", "The switch that controls method entry tracing.");

		public static BooleanSwitch TraceSwitch
		{
			get { return m_bTraceSwitch; }
		}

		// TRACEENTRY 
		//
		// Looks up the calling method when the trace switch is enabled.
		public static void TRACEENTRY() 
		{
			// Only the caller is looked up; the method name, visibility and millisecond value are
			// computed but never written anywhere.
			if ((null != m_bTraceSwitch) && m_bTraceSwitch.Enabled) 
			{
				int nMS ;

				StackTrace st = new StackTrace();
				StackFrame sfMe = new StackFrame(1, true);		// Pick out the calling method.
				// Caller is the the level at which we are interested in.
				System.Reflection.MethodBase mb = sfMe.GetMethod();
				Type oType = mb.DeclaringType;
				String strCaller =	(mb.IsPublic) ? "Public" : "Private";


				// Calculate the milliseconds for timing duration
				nMS = ((((DateTime.Now.Minute * 60) 
						  + DateTime.Now.Second) * 1000) 
						  + DateTime.Now.Millisecond);
			}
		}
	}
}
