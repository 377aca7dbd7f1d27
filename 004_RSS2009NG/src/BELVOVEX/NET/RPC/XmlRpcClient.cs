using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
namespace BELVOVEX.NET.RPC
{
    /// <summary>
    /// Calls one XML-RPC endpoint (the xmlrpc.com specification): a methodCall is POSTed as
    /// text/xml and the single value of the methodResponse is handed back. The request goes
    /// through WebRequest, so it takes WebRequest.DefaultWebProxy.
    /// </summary>
    public class XmlRpcClient
    {
        protected string m_Url;

        public XmlRpcClient(string url)
        {
            m_Url = url;
        }

        public string Url
        {
            get { return m_Url; }
        }

        /// <summary>
        /// The parameters are sent as strings. The answer comes back as string, int, bool,
        /// double, DateTime, byte[] (base64), object[] (array) or Dictionary&lt;string, object&gt;
        /// (struct). A fault answer throws XmlRpcFaultException; transport failures throw as
        /// WebRequest throws them.
        /// </summary>
        public object Invoke(string methodName, params string[] parameters)
        {
            byte[] body = CreateRequest(methodName, parameters);
            WebRequest request = WebRequest.Create(m_Url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            // This is set before GetRequestStream and must equal the bytes written, which
            // CreateRequest has already measured in memory.
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            XmlDocument answer = new XmlDocument();
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                // The answer's own XML declaration decides how the stream is decoded. A body that
                // is not XML throws XmlException.
                answer.Load(stream);
            }
            return ReadResponse(answer);
        }

        #region Request
        protected static byte[] CreateRequest(string methodName, string[] parameters)
        {
            MemoryStream memory = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            // There is no byte order mark, so the body starts directly with the XML declaration
            // and ContentLength counts only the document.
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(memory, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("methodCall");
                writer.WriteElementString("methodName", methodName);
                writer.WriteStartElement("params");
                // An empty array writes an empty params element, and a null array throws
                // NullReferenceException.
                foreach (string parameter in parameters)
                {
                    writer.WriteStartElement("param");
                    writer.WriteStartElement("value");
                    writer.WriteElementString("string", parameter);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                // Closes params and methodCall, which are still open.
                writer.WriteEndDocument();
            }
            // Read only after the writer is disposed, since disposing flushes its buffered output
            // into the stream.
            return memory.ToArray();
        }
        #endregion

        #region Response
        /// <summary>
        /// A methodResponse holds either params with one param, or a fault whose struct has
        /// faultCode and faultString.
        /// </summary>
        protected static object ReadResponse(XmlDocument answer)
        {
            XmlElement root = answer.DocumentElement;
            if (root.Name != "methodResponse")
                throw new XmlRpcException("The answer is not an XML-RPC methodResponse.");
            // The fault is looked for first, so a fault answer throws even if it also carries
            // params.
            XmlElement value = root.SelectSingleNode("fault/value") as XmlElement;
            if (value != null)
            {
                Dictionary<string, object> fault = ReadValue(value) as Dictionary<string, object>;
                if (fault == null || !(fault.ContainsKey("faultCode") && fault.ContainsKey("faultString")))
                    throw new XmlRpcException("The XML-RPC fault has no faultCode and faultString.");
                // Convert.ToInt32 also accepts a faultCode sent as a numeric string. Other text
                // throws FormatException.
                throw new XmlRpcFaultException(Convert.ToInt32(fault["faultCode"]), Convert.ToString(fault["faultString"]));
            }
            // Only the first param is read, and any further ones are ignored.
            value = root.SelectSingleNode("params/param/value") as XmlElement;
            if (value == null)
                throw new XmlRpcException("The XML-RPC answer has no value.");
            return ReadValue(value);
        }

        /// <summary>
        /// A value without a type element is a string.
        /// </summary>
        protected static object ReadValue(XmlElement value)
        {
            XmlElement typed = null;
            // Whitespace and text nodes are skipped, and the first element child names the type.
            foreach (XmlNode node in value.ChildNodes)
            {
                if (node is XmlElement)
                {
                    typed = (XmlElement)node;
                    break;
                }
            }
            // The text comes back untrimmed, e.g. "<value> a </value>" gives " a ".
            if (typed == null)
                return value.InnerText;
            string text = typed.InnerText;
            switch (typed.Name)
            {
                case "string":
                    return text;
                case "i4":
                case "int":
                    // Text outside the Int32 range throws OverflowException, and text that is not
                    // a number throws FormatException.
                    return int.Parse(text.Trim(), CultureInfo.InvariantCulture);
                case "boolean":
                    // Only 0 and 1 are booleans in XML-RPC.
                    if (text.Trim() == "1")
                        return true;
                    if (text.Trim() == "0")
                        return false;
                    throw new XmlRpcException("Bad XML-RPC boolean: " + text);
                case "double":
                    return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
                case "dateTime.iso8601":
                    // Only the compact form is accepted, e.g. "19980717T14:08:55". The result has
                    // DateTimeKind.Unspecified, and any other form throws FormatException.
                    return DateTime.ParseExact(text.Trim(), "yyyyMMdd'T'HH:mm:ss", CultureInfo.InvariantCulture);
                case "base64":
                    // FromBase64String also skips whitespace inside the text, so base64 broken
                    // over lines still reads.
                    return Convert.FromBase64String(text.Trim());
                case "array":
                    List<object> items = new List<object>();
                    // Each item is read recursively, so arrays and structs nest to any depth.
                    foreach (XmlNode node in typed.SelectNodes("data/value"))
                        items.Add(ReadValue((XmlElement)node));
                    return items.ToArray();
                case "struct":
                    Dictionary<string, object> members = new Dictionary<string, object>();
                    foreach (XmlNode node in typed.SelectNodes("member"))
                    {
                        XmlNode name = node.SelectSingleNode("name");
                        XmlElement memberValue = node.SelectSingleNode("value") as XmlElement;
                        if (name == null || memberValue == null)
                            throw new XmlRpcException("An XML-RPC struct member lacks its name or value.");
                        // A repeated member name keeps the value of the last one.
                        members[name.InnerText] = ReadValue(memberValue);
                    }
                    return members;
            }
            throw new XmlRpcException("Unknown XML-RPC type: " + typed.Name);
        }
        #endregion
    }

    /// <summary>
    /// An answer that is not valid XML-RPC.
    /// </summary>
    public class XmlRpcException : Exception
    {
        public XmlRpcException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The server's fault answer; Message is its faultString.
    /// </summary>
    public class XmlRpcFaultException : XmlRpcException
    {
        protected int m_FaultCode;

        public XmlRpcFaultException(int faultCode, string faultString)
            : base(faultString)
        {
            m_FaultCode = faultCode;
        }

        public int FaultCode
        {
            get { return m_FaultCode; }
        }
    }
}
