using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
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
		/// The answers of a registration, one for each reply the licence server can give.
		/// </summary>
		public const int RESULT_OK = 0;
		public const int RESULT_WRONGREGKEY = 1;
		public const int RESULT_KEYUSEDLIMIT = 2;
		public const int RESULT_UNKNOWNERROR = 3;
		public const int RESULT_KEYALREADYUSED = 4;
		public const int RESULT_KEYLIMITOR_1 = 5;
		public const int RESULT_KEYLIMIT3_1 = 6;
		public const int RESULT_CRITICALERROR = 7;
		public const int RESULT_CONNECTIONFAILED = 8;

		/// <summary>
		/// Where a registration is sent when the "RegServer" setting names no other address: the
		/// licence server on this machine.
		/// </summary>
		protected const string DEFAULT_REG_SERVER = "http://localhost:8087/register";

		/// <summary>
		/// Fills the values that go with every request. The protection block itself is made on
		/// the first read of Registered.
		/// </summary>
		public static void Initialize()
		{
			m_Version = typeof(Protection).Assembly.GetName().Version.ToString();
			m_UserAgent = "RSS Channel Writer/" + m_Version;
			m_SystemID = ((uint)(Environment.MachineName + "/" + Environment.UserName).GetHashCode()).ToString("X8");
			m_SystemInfo = Environment.OSVersion.ToString();
			m_Result = -1;
			m_Error = "";
		}

		public static void Final()
		{
			Module1.ReleaseProtectionInstance();
		}

		/// <summary>
		/// Sends the key to the licence server and keeps its answer in Result; a server that
		/// cannot be reached gives RESULT_CONNECTIONFAILED. Nothing is stored: the copy stays as
		/// registered as its protection block says.
		/// </summary>
		public static void Registration(string key)
		{
			m_Url = Settings.GetString("RegServer");
			if (String.IsNullOrEmpty(m_Url))
				m_Url = DEFAULT_REG_SERVER;

			NameValueCollection form = new NameValueCollection();
			form.Add("key", key);
			form.Add("id", m_SystemID);
			form.Add("version", m_Version);
			form.Add("language", m_Language);
			form.Add("from", m_From);
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Headers.Add("User-Agent", m_UserAgent);
					string answer = Encoding.UTF8.GetString(client.UploadValues(m_Url, form)).Trim();
					m_Error = "";
					m_Result = ResultOf(answer);
				}
			}
			catch (WebException e)
			{
				m_Error = e.Message;
				m_Result = (e.Status == WebExceptionStatus.ProtocolError) ? RESULT_UNKNOWNERROR : RESULT_CONNECTIONFAILED;
			}
		}

		protected static int ResultOf(string answer)
		{
			switch (answer)
			{
				case "OK": return RESULT_OK;
				case "WRONGREGKEY": return RESULT_WRONGREGKEY;
				case "KEYUSEDLIMIT": return RESULT_KEYUSEDLIMIT;
				case "KEYALREADYUSED": return RESULT_KEYALREADYUSED;
				case "KEYLIMITOR_1": return RESULT_KEYLIMITOR_1;
				case "KEYLIMIT3_1": return RESULT_KEYLIMIT3_1;
				case "CRITICALERROR": return RESULT_CRITICALERROR;
				default: return RESULT_UNKNOWNERROR;
			}
		}

		/// <summary>
		/// Only a registered copy has a key that the server could have blocked.
		/// </summary>
		protected static void CheckBlockedImpl()
		{
			if (!Registered || String.IsNullOrEmpty(m_BlockUrl))
				return;
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Headers.Add("User-Agent", m_UserAgent);
					if (client.DownloadString(m_BlockUrl + "?key=" + Uri.EscapeDataString(m_OutKey)).Trim() == "BLOCKED")
						m_Result = RESULT_KEYALREADYUSED;
				}
			}
			catch (WebException e)
			{
				m_Error = e.Message;
			}
		}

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
				var modulePtr = Module1.GetProtectionInstance();
				return Module1.VerifyIntegrity(modulePtr);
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

		/// <summary>
		/// The key the copy is registered with; empty, since nothing stores one.
		/// </summary>
		public static string RegKey
		{
			get { return m_OutKey; }
		}

		public static string SystemID
		{
			get { return m_SystemID; }
		}

		public static string UserAgent
		{
			get { return m_UserAgent; }
		}
	}
}
