// Stand-in for the vendor's licence server, for Help > Register (Protection.Registration).
// Usage: LicenceServer.exe http://localhost:8087/register
// It takes the form that the program posts (key, id, version, language, from) and refuses every
// registration: any key gets WRONGREGKEY, a request without a key gets CRITICALERROR. It never
// answers OK, so no copy is ever registered through it. It runs until it is stopped.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Stubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: LicenceServer.exe http://localhost:8087/register");
                return 2;
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0].TrimEnd('/') + "/");
            listener.Start();
            Console.WriteLine("licence server stand-in on " + args[0]);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string key = FormValue(context.Request, "key");
                string answer = String.IsNullOrEmpty(key) ? "CRITICALERROR" : "WRONGREGKEY";
                Console.WriteLine("key \"" + key + "\": " + answer);

                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// One value of the posted form (application/x-www-form-urlencoded), or null.
        /// </summary>
        static string FormValue(HttpListenerRequest request, string name)
        {
            string form;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                form = reader.ReadToEnd();

            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && Unescape(pair.Substring(0, eq)) == name)
                    return Unescape(pair.Substring(eq + 1));
            }
            return null;
        }

        static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
