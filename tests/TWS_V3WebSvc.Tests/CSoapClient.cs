/*
 * Sends hand-built SOAP 1.1 requests to the .asmx services of a running site and turns the answers
 * into typed objects, so tests call web methods as a remote client would. Each instance is bound
 * to one service and one XML namespace. It owns a CookieContainer that all its requests share, so
 * a sign-in made through one client carries over to its later calls but not to other clients. Call
 * builds on CallXml, which posts the envelope and extracts the method's Result element. PostFile
 * uses the HttpPost protocol for multipart uploads, and Serialize turns each argument into an
 * element in the service namespace.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace TWS_V3WebSvc.Tests
{
    /// <summary>
    /// Calls the web methods of the running site over SOAP, as a client does, keeping the session cookie
    /// </summary>
    public class CSoapClient
    {
        /// <summary>
        /// The site root comes from the TWS_SITE environment variable, with a local fallback; it
        /// must end with a slash because the service name is appended directly.
        /// </summary>
        public static readonly string Site = Environment.GetEnvironmentVariable("TWS_SITE") ?? "http://127.0.0.1:8080/";

        private readonly string _service;
        private readonly string _namespace;
        /// <summary>
        /// Assigned to every request of this instance, so cookies set by one answer are sent with
        /// the next.
        /// </summary>
        private readonly CookieContainer _cookies = new CookieContainer();

        public CSoapClient(string service, string ns)
        {
            _service = service;
            _namespace = ns;
        }

        /// <summary>
        /// Calls a web method with its arguments given as name, value pairs; answers its result
        /// </summary>
        public T Call<T>(string method, params object[] arguments)
        {
            var result = CallXml(method, arguments);
            // A missing Result element, or one marked nil, gives default(T): null for classes and
            // 0 for int.
            if (result == null || result.Attributes().Any(a => a.Name.LocalName == "nil" && a.Value == "true"))
            {
                return default(T);
            }
            // The root must match the element the service writes, the method name plus Result in
            // the service namespace, or Deserialize throws; for example, TWS_GetVersion is read
            // from TWS_GetVersionResult.
            var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(method + "Result") { Namespace = _namespace });
            using (var reader = result.CreateReader())
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Calls a web method; answers the XML of its result, null when it has none
        /// </summary>
        public XElement CallXml(string method, params object[] arguments)
        {
            var body = new StringBuilder();
            // Arguments come as name, value pairs, so the loop steps by two, and an odd count
            // throws IndexOutOfRangeException; a null value is left out entirely rather than sent
            // as an empty element.
            for (var i = 0; i < arguments.Length; i += 2)
            {
                if (arguments[i + 1] != null)
                {
                    body.Append(Serialize((string)arguments[i], arguments[i + 1]));
                }
            }
            // The method element declares the service namespace as default, matching the namespace
            // each serialized parameter is written in.
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + method + " xmlns=\"" + _namespace + "\">" + body + "</" + method + "></soap:Body></soap:Envelope>";
            var request = (HttpWebRequest)WebRequest.Create(Site + _service + ".asmx");
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // SOAPAction is the namespace with its trailing slash trimmed, then a slash and the
            // method name, all in quotes.
            request.Headers.Add("SOAPAction", "\"" + _namespace.TrimEnd('/') + "/" + method + "\"");
            request.CookieContainer = _cookies;
            var bytes = Encoding.UTF8.GetBytes(envelope);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            string answer;
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    answer = reader.ReadToEnd();
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                // Only errors that carry a response, such as an HTTP error status with a fault
                // body, become CSoapFault with that body as message; errors without one, such as a
                // refused connection, propagate as WebException.
                using (var reader = new StreamReader(e.Response.GetResponseStream()))
                {
                    throw new CSoapFault(reader.ReadToEnd());
                }
            }
            XNamespace ns = _namespace;
            // Any body without the method's Response element in the service namespace is thrown
            // whole as CSoapFault.
            var methodResponse = XDocument.Parse(answer).Descendants(ns + (method + "Response")).FirstOrDefault();
            if (methodResponse == null)
            {
                throw new CSoapFault(answer);
            }
            // Element answers null when the response has no Result child, which Call turns into
            // default(T).
            return methodResponse.Element(ns + (method + "Result"));
        }

        /// <summary>
        /// Posts a file to a web method (HttpPost protocol, multipart form), with form fields given as name, value pairs;
        /// answers the text of the result
        /// </summary>
        public string PostFile(string method, string fileContent, params string[] fields)
        {
            // A random GUID in the boundary makes a clash with field or file text unlikely.
            var boundary = "----tws" + Guid.NewGuid().ToString("N");
            var body = new StringBuilder();
            for (var i = 0; i < fields.Length; i += 2)
            {
                // Each name, value pair becomes one form-data part, and the file follows as the
                // last part named file, always called upload.csv; the closing boundary ends with
                // two dashes.
                body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fields[i] + "\"\r\n\r\n" + fields[i + 1] + "\r\n");
            }
            body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"upload.csv\"\r\nContent-Type: text/plain\r\n\r\n" + fileContent + "\r\n--" + boundary + "--\r\n");
            // HttpPost addresses the method as a path after .asmx instead of through a SOAPAction
            // header, and it shares the cookie container, so the upload runs in the signed-in
            // session.
            var request = (HttpWebRequest)WebRequest.Create(Site + _service + ".asmx/" + method);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.CookieContainer = _cookies;
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                // The answer is one XML element whose text is returned; unlike CallXml, an HTTP
                // error here surfaces as WebException, not CSoapFault.
                return XDocument.Parse(reader.ReadToEnd()).Root.Value;
            }
        }

        private string Serialize(string name, object value)
        {
            // The value's runtime type picks the serializer, and the root is renamed to the
            // parameter name in the service namespace; for example, a GUID string passed as
            // guidUser becomes a guidUser element holding that text.
            var serializer = new XmlSerializer(value.GetType(), new XmlRootAttribute(name) { Namespace = _namespace });
            var writer = new StringWriter();
            // The fragment is pasted inside the envelope, where a second XML declaration would
            // make the document invalid.
            using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                serializer.Serialize(xml, value);
            }
            return writer.ToString();
        }
    }

    /// <summary>
    /// Holds the raw text of a failed answer, either a fault envelope or an unexpected body, as its
    /// message.
    /// </summary>
    public class CSoapFault : Exception
    {
        public CSoapFault(string message)
            : base(message)
        {
        }
    }
}
