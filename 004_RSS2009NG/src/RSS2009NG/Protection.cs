using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RSS2009NG
{
	partial class Protection
	{
		/// <summary>
		/// Stays -1 until a result is stored, so callers can tell that no result has arrived yet.
		/// </summary>
		protected static int m_Result = -1;
		protected static string m_OutKey = "";
		protected static string m_From = "";
		protected static string m_Language = "";
		protected static string m_Version = "";
		protected static string m_Error = "";
		protected static string m_SystemID = "";
		protected static string m_SystemInfo = "";
		protected static string m_Url = "";
		protected static string m_BlockUrl = "";
		protected static string m_UserAgent = "";
		
		protected static ToolStripMenuItem m_RegMenuParent;

		/// <summary>
		/// Returns at once. Result and Error may still hold their old values when it returns. The
		/// new thread is a foreground thread, so it keeps the process alive until it finishes.
		/// </summary>
		public static void CheckBlocked()
		{
			Thread oThread = null;
			oThread = new Thread(new ThreadStart(CheckBlockedImpl));
			oThread.Start();
		}

		/// <summary>
		/// Nothing is cached. Every read asks Module1 for a fresh integrity check.
		/// </summary>
		public static unsafe bool Registered
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var modulePtr = RSS2009NG.Module1.GetProtectionInstance();
				return RSS2009NG.Module1.VerifyIntegrity(modulePtr);
			}
		}

		/// <summary>
		/// Write-only. Callers can set this value but cannot read it back.
		/// </summary>
		public static string From
		{
			set { m_From = value; }
		}

		public static string Language
		{
			set { m_Language = value; }
		}


		public static string Version
		{
			get { return m_Version; }
			set { m_Version = value; }
		}

		public static int Result
		{
			get { return m_Result; }
		}

		public static string Error
		{
			get { return m_Error; }
		}

		public static ToolStripMenuItem RegMenuParent
		{
			get { return m_RegMenuParent; }
			set { m_RegMenuParent = value; }
		}

		public static string UserAgent
		{
			get { return m_UserAgent; }
		}
	}
}
