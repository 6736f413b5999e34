// Stand-in for the document-to-HTML transformation server that the business logic's HTML converter calls (the
// Outside In Transformation Server: rpc/encoded SOAP at http://<IP>:<Port>/transform). It answers the one operation
// the converter uses, Transform(source, sink, outputFormat, ...): a native text document named by the source path is
// written as an HTML page to the sink path (relative paths from the working folder). The result is 0 when done,
// 4 when the source is no text (an unrecognized format) and 1 when the source cannot be read.
//   mono Transform.exe <port>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace Midania.Stubs.Transform
{
    internal static class Program
    {
        private const string Namespace = "http://www.outsideinsdk.com/transformation_server/transform/1/0/";

        private static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/transform/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                uint result;
                try
                {
                    XDocument request = XDocument.Load(context.Request.InputStream);
                    result = Transform(Path(request, "source"), Path(request, "sink"));
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    result = 1;
                }
                byte[] response = Encoding.UTF8.GetBytes(Response(result));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(response, 0, response.Length);
                context.Response.Close();
            }
        }

        private static uint Transform(string source, string sink)
        {
            if (!File.Exists(source))
            {
                return 1;
            }
            string text = File.ReadAllText(source);
            if (text.IndexOf('\0') >= 0)
            {
                return 4;
            }
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(sink)));
            File.WriteAllText(sink, "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>" +
                HttpUtility.HtmlEncode(System.IO.Path.GetFileName(source)) + "</title></head><body><pre>" + HttpUtility.HtmlEncode(text) +
                "</pre></body></html>", new UTF8Encoding(false));
            return 0;
        }

        // The path of an IOSpec parameter (source or sink): its spec's str, following the multi-references of SOAP encoding.
        private static string Path(XDocument request, string parameter)
        {
            XElement spec = Child(request, Child(request, request.Descendants().First(e => e.Name.LocalName == "Transform"), parameter), "spec");
            return Child(request, spec, "str").Value.Replace('\\', '/');
        }

        private static XElement Child(XDocument request, XElement parent, string name)
        {
            XElement child = parent.Elements().First(e => e.Name.LocalName == name);
            string href = (string)child.Attribute("href");
            return href == null ? child : request.Descendants().First(e => (string)e.Attribute("id") == href.TrimStart('#'));
        }

        private static string Response(uint result)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\"" +
                " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" +
                "<tns:TransformResponse xmlns:tns=\"" + Namespace + "\">" +
                "<result xsi:type=\"xsd:unsignedInt\">" + result + "</result>" +
                "<resultMsg xsi:nil=\"true\" /><resultDocs xsi:nil=\"true\" />" +
                "</tns:TransformResponse></soap:Body></soap:Envelope>";
        }
    }
}
