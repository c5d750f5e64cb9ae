// Stand-in for the FlexFlow tester web service (FFTesterWS.asmx), which can't be had here.
// Answers the SOAP 1.1 calls GetUnitInfo and SaveResult of src/Web_References/aurnt501/Reference.cs.
// Usage: FFTesterWS.exe <units file> [<prefix>]; the units file has one "serial|station" a line,
// the station being where that unit is expected next. Results go to results.txt beside it.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace FFTesterWS
{
    internal static class Program
    {
        private const string ns = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            string unitsPath = Path.GetFullPath(args[0]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://127.0.0.1:8080/FFTesterWSProd/");
            listener.Start();
            Console.WriteLine("FFTesterWS stand-in listening on " + string.Join(" ", listener.Prefixes));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    XmlElement call = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
                    string answer;
                    // Picks the call by the name of the first element in the SOAP body and ignores
                    // the SOAPAction header, whereas an ASP.NET web service routes a SOAP 1.1 call
                    // by that header by default.
                    if (call.LocalName == "GetUnitInfo") answer = GetUnitInfo(unitsPath, Arg(call, "serialN"), Arg(call, "station"));
                    else if (call.LocalName == "SaveResult") answer = SaveResult(unitsPath, Arg(call, "xmlString"), Arg(call, "station"));
                    else throw new InvalidOperationException("Unknown call " + call.LocalName);
                    byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + answer + "</soap:Body></soap:Envelope>");
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    // A failed call gets status 500 with an empty body. An ASP.NET web service
                    // instead answers an unhandled exception with a SOAP Fault envelope that
                    // carries the message, so clients get no such message from this stub.
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static string Arg(XmlElement call, string name)
        {
            XmlNode node = call[name, ns];
            return node == null ? null : node.InnerText;
        }

        private static string GetUnitInfo(string unitsPath, string serialN, string station)
        {
            long result = 1;
            string message = serialN + " is not known to FlexFlow";
            foreach (string line in File.ReadAllLines(unitsPath))
            {
                string[] unit = line.Split('|');
                if (unit.Length < 2 || unit[0] != serialN) continue;
                result = unit[1] == station ? 0 : 2;
                message = result == 0 ? serialN + " is ready for test at " + station : serialN + " is expected at " + unit[1] + ", not at " + station;
            }
            return "<GetUnitInfoResponse xmlns=\"" + ns + "\"><GetUnitInfoResult>" + result + "</GetUnitInfoResult><validationMsg>" + SecurityElement.Escape(message) + "</validationMsg></GetUnitInfoResponse>";
        }

        private static string SaveResult(string unitsPath, string xmlString, string station)
        {
            long result = 0;
            try
            {
                new XmlDocument().LoadXml(xmlString);
                File.AppendAllText(Path.Combine(Path.GetDirectoryName(unitsPath), "results.txt"), station + Environment.NewLine + xmlString + Environment.NewLine);
            }
            catch (XmlException)
            {
                result = 1;
            }
            return "<SaveResultResponse xmlns=\"" + ns + "\"><SaveResultResult>" + result + "</SaveResultResult></SaveResultResponse>";
        }
    }
}
