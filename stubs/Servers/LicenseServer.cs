// Plain stand-in for the licence server: answers every call of the licensing service (ILicensing2)
// with a refusal, in the SOAP the client sends. It issues no licence file and deactivates nothing.
// Point the program at it with the machine's proxy setting, e.g. http_proxy=http://127.0.0.1:PORT
using System.Net;
using System.Xml.Linq;

namespace WelveLio.StandIns
{
    public class LicenseServer : StandInServer
    {
        public const string RefusalReason = "The licence server refused the request: the licence key is not valid.";

        private static readonly XNamespace Service = "http://tempuri.org/";
        private static readonly XNamespace Contracts = "http://schemas.datacontract.org/2004/07/XrmToolkit.Licensing.Legacy";

        public LicenseServer(int port) : base(port)
        {
        }

        protected override void Handle(HttpListenerContext context, string body)
        {
            string operation = Operation(body).Name.LocalName;

            // Data members in alphabetical order, as the data contract serializer reads them.
            var result = new XElement(Service + (operation + "Result"),
                new XAttribute(XNamespace.Xmlns + "a", Contracts),
                new XElement(Contracts + "ErrorReason", RefusalReason));
            result.Add(operation == "DeactivateLicense"
                ? new XElement(Contracts + "WasDeactivated", false)
                : new XElement(Contracts + "IsValid", false));

            Write(context, 200, "text/xml; charset=utf-8",
                Envelope(new XElement(Service + (operation + "Response"), result)).ToString(SaveOptions.DisableFormatting));
        }
    }
}
