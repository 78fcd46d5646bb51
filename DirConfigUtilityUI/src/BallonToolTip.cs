/*
 * Wraps a native Win32 tooltip window in balloon style and drives it in tracking mode, so the tip
 * appears only when shown and sits where the class places it. Create builds the native window,
 * sets its warning title and maximum width, and registers one tool covering the parent's client
 * area. Show and Hide then reuse the stored parent handle and TOOLINFO. Create must run before
 * Show or Hide, since both read the window and tool data it fills in.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DirConfigUtilityUI
{
	public class BallonToolTip
	{
		[StructLayout(LayoutKind.Sequential)]
		private	struct RECT 
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		};


		/// <summary>
		/// TOOLINFO is passed by reference to SendMessage, so its sequential field layout must
		/// match the native structure; cbSize tells the control which layout size it received.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private	struct TOOLINFO
		{
			public int cbSize;
			public int uFlags;
			public IntPtr hwnd;
			public IntPtr uId;
			public RECT rect;
			public IntPtr hinst;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpszText;
			public uint lParam;
		}

		[DllImport("User32", SetLastError=true)]
		private static extern int GetClientRect(IntPtr hWnd, ref RECT lpRect);

		[DllImport("User32", SetLastError=true)]
		private static extern int GetWindowRect(IntPtr hWnd,ref RECT lpRect );

		[DllImport("User32", SetLastError=true)]
		private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, UInt32 lParam);

		[DllImport("User32", SetLastError=true)]
		private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lpszText);

		[DllImport("User32", SetLastError=true)]
		private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref TOOLINFO lParam);


		public BallonToolTip()
		{
		}
		public void Create(IntPtr parent, string strTitle, string strText)
		{
			m_wndToolTip = new NativeWindow();
			CreateParams tTooltipParams = new CreateParams();
			tTooltipParams.ClassName = "tooltips_class32";				// Tooltip class name
			tTooltipParams.Parent    = parent;							// Tooltip parent
			tTooltipParams.Style     = WS_POPUP | TTS_ALWAYTIP | TTS_NOPREFIX | TTS_BALLON;	// Tooltip styles

			m_wndToolTip.CreateHandle(tTooltipParams);

			// Set tooltip title and text
			SendMessage(m_wndToolTip.Handle, TTM_SETTITLE, TTI_WARNING, strTitle);
			// Set maximum width of the tooltip window
			SendMessage(m_wndToolTip.Handle, TTM_SETMAXTIPWIDTH, 0, 300);

			// TOOLINFO fields initializing
			m_ti = new TOOLINFO();
			m_ti.cbSize = Marshal.SizeOf(m_ti);
			// TTF_TRACK with TTF_ABSOLUTE makes the tip appear only on TTM_TRACKACTIVATE and
			// exactly at the coordinates given by TTM_TRACKPOSITION.
			m_ti.uFlags = TTF_TRANSPARENT | TTF_SUBCLASS | TTF_TRACK | TTF_ABSOLUTE;
			m_ti.hwnd = parent;  
			m_ti.uId = IntPtr.Zero; 
			m_ti.hinst = IntPtr.Zero;
			m_ti.lpszText = strText;
			GetClientRect(parent,ref m_ti.rect);

			// Send TTM_ADDTOOL message
			SendMessage(m_wndToolTip.Handle, TTM_ADDTOOL, 0, ref m_ti);

			m_parent = parent;
		}

		public void Show()
		{
			RECT			tWndRect = new RECT();
			GetWindowRect(m_parent, ref tWndRect);
			// Places the tip at the parent window's lower-left corner in screen coordinates,
			// packed with x in the low word and y in the high word.
			SendMessage(m_wndToolTip.Handle, TTM_TRACKPOSITION, 0, MAKELONG(tWndRect.left, tWndRect.bottom));
			SendMessage(m_wndToolTip.Handle, TTM_TRACKACTIVATE, 1, ref m_ti);
		}

		public void Hide()
		{
			// Deactivates tracking with the same TOOLINFO but keeps the tool registered, so a
			// later Show can display it again.
			SendMessage(m_wndToolTip.Handle, TTM_TRACKACTIVATE, 0, ref m_ti);
		}

		protected uint MAKELONG(int wLow, int wHigh)
		{
			// Keeps only the low 16 bits of each coordinate; for example left 100 and bottom 300
			// give 100 | (300 << 16) = 0x012C0064.
			return (uint) ((wLow & 0xffff) | ((wHigh & 0xffff) << 16));
		}

		const int WM_USER = 0x400;
		const int WS_POPUP = unchecked ((int)0x80000000);
		const int TTS_NOPREFIX = 0x02;
		const int TTS_BALLON = 0x0040;
		const int TTS_ALWAYTIP = 0x01;
		const int TTI_WARNING = 2;
		const int TTM_TRACKACTIVATE = WM_USER + 17;
		const int TTM_TRACKPOSITION = WM_USER + 18;
		const int TTM_SETTITLE  = WM_USER + 33;
		const int TTM_SETMAXTIPWIDTH = WM_USER + 24;
		const int TTM_ADDTOOL = WM_USER + 50; 
		const int TTF_TRANSPARENT = 0x0100;
		const int TTF_SUBCLASS = 0x10;
		const int TTF_TRACK = 0x20;
		const int TTF_ABSOLUTE = 0x80;

		protected IntPtr m_parent;
		protected NativeWindow m_wndToolTip;
		// Used to communicate with native tooltips
		TOOLINFO	m_ti;
	}
}
