// Stand-in for the vendor's updater program (Updater.exe beside RSS2009NG.exe).
// There is no update server here, so it never finds a newer version and installs nothing:
// - "Updater.exe /auto" (the check at start, with the "AU" setting on) reports that no update is
//   available and exits with 0, so the program goes on (1 would mean "installing, end now");
// - "Updater.exe" (Help > Check updates) tells the user that there is no newer version and exits
//   with 0.
using System;
using System.Windows.Forms;

namespace Stubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "/auto")
            {
                Console.WriteLine("No update is available.");
                return 0;
            }

            MessageBox.Show("There is no newer version of RSS Channel Writer.", "RSS Channel Writer Updater", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 0;
        }
    }
}
