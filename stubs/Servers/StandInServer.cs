// Base of the plain stand-ins for outside servers: a small HTTP server on this machine that hands
// each request to the stand-in and answers SOAP faults in the SOAP 1.1 the clients speak.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Linq;
using System.Xml.Linq;

namespace WelveLio.StandIns
{
    public abstract class StandInServer : IDisposable
    {
        protected static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>Listens on the port of this machine for any host name, as a proxy is asked.</summary>
        protected StandInServer(int port)
        {
            Port = port;
            _listener.Prefixes.Add($"http://+:{port}/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public int Port { get; }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Handle(context, body);
            }
            catch (Exception ex)
            {
                Write(context, 500, "text/xml; charset=utf-8", Envelope(new XElement(Soap + "Fault",
                    new XElement("faultcode", "s:Client"),
                    new XElement("faultstring", ex.Message))).ToString(SaveOptions.DisableFormatting));
            }
        }

        protected abstract void Handle(HttpListenerContext context, string body);

        protected static XElement Envelope(XElement content)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", content));
        }

        /// <summary>The element of the operation called: the first element of the SOAP body.</summary>
        protected static XElement Operation(string body)
        {
            return XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First();
        }

        protected static void Write(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
