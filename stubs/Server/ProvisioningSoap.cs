// Stands in for the employer's web API: the provisioning SOAP service (Provisioning.asmx).
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace VelvoRix.Stubs.Server
{
    /// <summary>
    /// Answers the four SOAP 1.1 document/literal operations of the head's proxy from the server's
    /// data: each request's body holds one element named after the operation, and the answer is
    /// "{operation}Response" holding "{operation}Result", all in the service namespace. Wrong service
    /// credentials get a failed login, and an empty result from the other operations.
    /// </summary>
    internal static class ProvisioningSoap
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://www.benefitsportal.example/";

        public static void Handle(HttpListenerContext context, JObject data)
        {
            XElement body;
            try
            {
                var call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                var name = call.Name.LocalName;
                var service = (JObject)data["Provisioning"]["ServiceCredentials"];
                var credentials = call.Element(Ns + "serviceCredentials");
                var serviceKnown = (string)credentials?.Element(Ns + "Username") == (string)service["Username"]
                    && (string)credentials?.Element(Ns + "Password") == (string)service["Password"];
                object result;
                if (!serviceKnown)
                {
                    // The service's failure: a refused login, and nothing from the other operations.
                    result = name == "Login"
                        ? Fields(new JObject { ["Success"] = false, ["Message"] = "authentication-failed: the service credentials are incorrect." })
                        : null;
                }
                else
                {
                    switch (name)
                    {
                        case "Login":
                            result = Login(data, call.Element(Ns + "sessionCredentials"));
                            break;
                        case "GetClientUIConfiguration":
                            result = Fields((JObject)data["ClientUIConfig"]);
                            break;
                        case "GetCustomResourceStringList":
                            result = ResourceStrings(data, call);
                            break;
                        case "GetValidLanguages":
                            result = data["Languages"].Select(l => new XElement(Ns + "UserLanguageType", Fields((JObject)l)));
                            break;
                        default:
                            throw new InvalidOperationException("Unknown operation: " + name);
                    }
                }
                body = new XElement(Ns + (name + "Response"), new XElement(Ns + (name + "Result"), result));
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
                context.Response.StatusCode = 500;
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // Checks user name and password as the REST sign-in does (no PIN here), of an employee or of
        // one of the service's own accounts.
        private static XElement[] Login(JObject data, XElement credentials)
        {
            var userName = (string)credentials.Element(Ns + "UserName");
            var emp = data["Employees"].Concat(data["Provisioning"]["Accounts"]).Cast<JObject>().FirstOrDefault(e =>
                string.Equals((string)e["UserName"], userName, StringComparison.OrdinalIgnoreCase)
                && (string)e["Password"] == (string)credentials.Element(Ns + "Password"));
            if (emp == null)
                return Fields(new JObject { ["Success"] = false, ["Message"] = "authentication-failed: the user name or password is incorrect." });
            var token = emp["Token"];
            return Fields(new JObject
            {
                ["Success"] = true,
                ["EmployeeID"] = token["EmployeeID"],
                ["EmployeeEvent_RecordID"] = token["EmployeeEvent_RecordID"],
                ["ShowWorkProfile"] = token["ShowWorkProfile"],
                ["EnvironmentType"] = token["Env"],
                ["Tenant_RecordID"] = token["Tenant_RecordID"],
                ["Language"] = emp["Language"],
                ["Employee_RecordID"] = token["Employee_RecordID"]
            });
        }

        // The strings of the requested language; without a "keys" element every string of it.
        private static XElement[] ResourceStrings(JObject data, XElement call)
        {
            var keys = call.Element(Ns + "keys")?.Elements().Select(k => k.Value).ToList();
            var strings = (JObject)((JObject)data["Translations"]).GetValue((string)call.Element(Ns + "language"), StringComparison.OrdinalIgnoreCase) ?? new JObject();
            return strings.Properties().Where(p => keys == null || keys.Contains(p.Name))
                .Select(p => new XElement(Ns + "CustomResourceStringType",
                    new XElement(Ns + "ResourceStringKey", p.Name),
                    new XElement(Ns + "ResourceStringValue", (string)p.Value)))
                .ToArray();
        }

        // One element per plain value, as the XML serializer writes it; nulls are left out.
        private static XElement[] Fields(JObject source)
        {
            return source.Properties().Where(p => p.Value is JValue && p.Value.Type != JTokenType.Null)
                .Select(p => new XElement(Ns + p.Name, p.Value.Type == JTokenType.Boolean ? ((bool)p.Value ? "true" : "false") : (string)p.Value))
                .ToArray();
        }
    }
}
