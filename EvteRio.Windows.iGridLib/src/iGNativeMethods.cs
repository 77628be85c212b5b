using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The window and GDI calls the grid makes, in managed form, so that they work where user32
	/// and gdi32 do not exist (Mono on Linux). Drawing there goes through GDI+ only, so a clip set
	/// on the device context changes nothing: the callers set the Graphics clip beside it.
	/// Regions are managed objects behind the handles.
	/// </summary>
	internal static class iGNativeMethods
	{

		/// <summary>
		/// A rectangle in the layout of the Win32 RECT.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct iGRECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public iGRECT(Rectangle rect)
			{
				left = rect.Left;
				top = rect.Top;
				right = rect.Right;
				bottom = rect.Bottom;
			}

			public Rectangle ToRectangle()
			{
				return Rectangle.FromLTRB(left, top, right, bottom);
			}
		}

		/// <summary>
		/// The pixels on screen are not moved: the part of the scrolled area inside the clip
		/// rectangle is invalidated, and the caller's Update paints it at its new place.
		/// </summary>
		public static void ScrollWindowEx(IntPtr hWnd, int dx, int dy, ref iGRECT prcScroll, ref iGRECT prcClip, IntPtr hrgnUpdate, IntPtr prcUpdate, int flags)
		{
			Control control = Control.FromHandle(hWnd);
			if (control == null)
				return;
			Rectangle rect = Rectangle.Intersect(prcScroll.ToRectangle(), prcClip.ToRectangle());
			if (!rect.IsEmpty && (dx != 0 || dy != 0))
				control.Invalidate(rect);
		}

		/// <summary>
		/// A window's pending update region cannot be read here, so none is reported. The
		/// scroll that the answer allows invalidates the whole area anyway.
		/// </summary>
		public static bool GetUpdateRect(IntPtr hWnd, IntPtr lpRect, bool bErase)
		{
			return false;
		}

		public static IntPtr CreateRectRgn(int left, int top, int right, int bottom)
		{
			return ToHandle(new Region(Rectangle.FromLTRB(left, top, right, bottom)));
		}

		/// <summary>
		/// Returns 0: a device context carries no clip region of its own, since the clip lives in
		/// the Graphics that draws on it.
		/// </summary>
		public static int GetClipRgn(IntPtr hdc, IntPtr hrgn)
		{
			return 0;
		}

		/// <summary>
		/// Nothing to do: the callers intersect the Graphics clip with the same rectangle.
		/// </summary>
		public static void IntersectClipRect(IntPtr hdc, int left, int top, int right, int bottom)
		{
		}

		/// <summary>
		/// Nothing to do: the callers put the Graphics clip back themselves.
		/// </summary>
		public static void SelectClipRgn(IntPtr hdc, IntPtr hrgn)
		{
		}

		/// <summary>
		/// Disposes the region behind the handle and frees the handle.
		/// </summary>
		public static void DeleteObject(IntPtr hObject)
		{
			if (hObject == IntPtr.Zero)
				return;
			GCHandle handle = GCHandle.FromIntPtr(hObject);
			IDisposable obj = handle.Target as IDisposable;
			handle.Free();
			if (obj != null)
				obj.Dispose();
		}

		/// <summary>
		/// Answers EM_GETPASSWORDCHAR from the text box itself; other messages are not sent.
		/// </summary>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			if (msg == Win32.EM_GETPASSWORDCHAR)
			{
				TextBox textBox = Control.FromHandle(hWnd) as TextBox;
				if (textBox != null)
					return new IntPtr(textBox.PasswordChar);
			}
			return IntPtr.Zero;
		}

		private static IntPtr ToHandle(object obj)
		{
			return GCHandle.ToIntPtr(GCHandle.Alloc(obj));
		}
	}

	/// <summary>
	/// The window message, hit-test and mouse-activation codes the grid names.
	/// </summary>
	internal static class Win32
	{
		public const int WM_ACTIVATE = 0x0006;
		public const int WM_KILLFOCUS = 0x0008;
		public const int WM_MOUSEACTIVATE = 0x0021;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_CAPTURECHANGED = 0x0215;
		public const int WM_THEMECHANGED = 0x031A;
		public const int EM_GETPASSWORDCHAR = 0x00D2;

		public const int MA_NOACTIVATE = 3;

		public const int HTHSCROLL = 6;
		public const int HTVSCROLL = 7;
		public const int HTBOTTOMLEFT = 16;
		public const int HTBOTTOMRIGHT = 17;
	}
}
