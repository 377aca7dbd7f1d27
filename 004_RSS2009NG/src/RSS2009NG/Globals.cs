using System;
using System.Diagnostics;
using System.IO;

namespace RSS2009NG
{
    /// <summary>
    /// Program-wide helpers: files beside the program, and starting other programs and pages.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// The file of that name in the program's own folder.
        /// </summary>
        public static string GetPath(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        /// <summary>
        /// Opens a program, document or address as the desktop would; returns the started
        /// process, or null when nothing could be started.
        /// </summary>
        public static Process DoShellCommand(string command)
        {
            try
            {
                return Process.Start(command);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Opens the page with any trailing slash taken off its address.
        /// </summary>
        public static void GoToPageWithoutSlash(string url)
        {
            DoShellCommand(url.TrimEnd('/'));
        }

        /// <summary>
        /// The shop's order address from the settings; empty means the default page.
        /// </summary>
        public static string OrderURL
        {
            get { return Settings.GetString("OrderURL"); }
        }
    }
}
