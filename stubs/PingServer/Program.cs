// Stand-in for a ping service (such as a weblogs.com style RPC endpoint) that the Pinger notifies.
// An XML-RPC endpoint on http://127.0.0.1:<port>/ that takes weblogUpdates.ping and
// weblogUpdates.extendedPing, checks their parameters and answers as the protocol says: a struct
// with flerror (false when the ping is taken, true with the reason in message when the call lacks
// what it needs). Anything that is not such a call gets an XML-RPC fault.
// Usage: PingServer.exe <port> <record file>
// Each call appends one line to the record file: method, TAB, "ok" / "refused" / "fault", then
// TAB and each parameter. "listening" on stdout means that it takes calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace Stubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: PingServer.exe <port> <record file>");
                return 2;
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("listening");
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string record;
                string answer = Answer(context.Request, out record);
                File.AppendAllText(args[1], record + "\n", new UTF8Encoding(false));
                byte[] body = new UTF8Encoding(false).GetBytes(answer);
                context.Response.ContentType = "text/xml";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The XML-RPC answer to one HTTP request, and the line that records it.
        /// </summary>
        static string Answer(HttpListenerRequest request, out string record)
        {
            string method = "?";
            List<string> parameters = new List<string>();
            record = method + "\tfault";
            if (request.HttpMethod != "POST")
                return Fault(-32600, "XML-RPC calls are POSTed");
            XmlDocument call = new XmlDocument();
            try
            {
                call.Load(request.InputStream);
            }
            catch (XmlException ex)
            {
                return Fault(-32700, "parse error: " + ex.Message);
            }
            XmlNode name = call.SelectSingleNode("/methodCall/methodName");
            if (name == null)
                return Fault(-32600, "not an XML-RPC methodCall");
            method = name.InnerText.Trim();
            string typeError = null;
            foreach (XmlNode value in call.SelectNodes("/methodCall/params/param/value"))
            {
                // A value without a type element is a string.
                XmlElement typed = value.SelectSingleNode("*") as XmlElement;
                if (typed != null && typed.Name != "string" && typeError == null)
                    typeError = "parameter " + (parameters.Count + 1) + " is a " + typed.Name + ", not a string";
                parameters.Add(value.InnerText);
            }
            record = method + "\tfault\t" + string.Join("\t", parameters);

            string error;
            if (method == "weblogUpdates.ping")
                // weblogUpdates.ping(weblogname, weblogurl[, changesurl[, categoryname]])
                error = Check(parameters, 2, 4, new string[] { null, "weblogurl", "changesurl", "" });
            else if (method == "weblogUpdates.extendedPing")
                // weblogUpdates.extendedPing(name, site url, url to check for changes, feed url[, tags])
                error = Check(parameters, 4, 5, new string[] { null, "site URL", "URL to check for changes", "feed URL", "" });
            else
                return Fault(-32601, "requested method not found: " + method);
            if (error == null)
                error = typeError;
            record = method + "\t" + (error == null ? "ok" : "refused") + "\t" + string.Join("\t", parameters);
            return "<?xml version=\"1.0\"?><methodResponse><params><param><value><struct>"
                + "<member><name>flerror</name><value><boolean>" + (error == null ? "0" : "1") + "</boolean></value></member>"
                + "<member><name>message</name><value><string>" + SecurityElement.Escape(error ?? "Thanks for the ping.") + "</string></value></member>"
                + "</struct></value></param></params></methodResponse>";
        }

        /// <summary>
        /// Null when the parameters are what the method needs, else the reason. kinds[i] tells
        /// what parameter i is: null the site's name (not empty), "" free text, else the name of
        /// an address that has to be an absolute http or https URL.
        /// </summary>
        static string Check(List<string> parameters, int least, int most, string[] kinds)
        {
            if (parameters.Count < least || parameters.Count > most)
                return "takes " + least + " to " + most + " parameters, got " + parameters.Count;
            for (int i = 0; i < parameters.Count; i++)
            {
                Uri uri;
                if (kinds[i] == null && parameters[i].Trim().Length == 0)
                    return "the site's name is empty";
                if (!string.IsNullOrEmpty(kinds[i]) && !(Uri.TryCreate(parameters[i].Trim(), UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https")))
                    return "the " + kinds[i] + " is not an http address: \"" + parameters[i] + "\"";
            }
            return null;
        }

        static string Fault(int code, string message)
        {
            return "<?xml version=\"1.0\"?><methodResponse><fault><value><struct>"
                + "<member><name>faultCode</name><value><int>" + code + "</int></value></member>"
                + "<member><name>faultString</name><value><string>" + SecurityElement.Escape(message) + "</string></value></member>"
                + "</struct></value></fault></methodResponse>";
        }
    }
}
