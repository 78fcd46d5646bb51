using System;
using System.Diagnostics;
using System.Reflection;

namespace FTTraceHelper
{
	internal class FTTrace
	{
		// Declaring a BooleanSwitch.  TracerSwitch controls tracing. TracerSwitch
		// is a static member, because the tracing methods are each static methods.
		protected static BooleanSwitch m_bTraceSwitch =
			new BooleanSwitch("TraceSwitch", "The switch that controls method entry tracing.");

		public static BooleanSwitch TraceSwitch
		{
			get { return m_bTraceSwitch; }
		}

		// Method tracing
		public static void TRACEENTRY()
		{
			// Entry tracing runs only when the "TraceSwitch" switch is enabled in the application
			// configuration.
			if ( m_bTraceSwitch != null && TraceSwitch.Enabled )
			{
				StackTrace stackTrace = new StackTrace();
				// Frame 1 is the method that called TRACEENTRY.
				StackFrame stackFrame = new StackFrame(1, true);
				MethodBase method = stackFrame.GetMethod();

				Type classType = method.DeclaringType;
				string strAccess = method.IsPublic ? "ENTERPUBLIC" : "ENTERPRIVATE";
				int i1 = DateTime.Now.Minute;
				int i2 = DateTime.Now.Second;
				int i3 = DateTime.Now.Millisecond;
			}
		}
	} // end class
}
