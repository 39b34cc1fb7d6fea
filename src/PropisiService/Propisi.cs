/*
 * SOAP client proxy that sends an activation code to the UpdateCheck operation and returns the
 * service's string reply. The endpoint URL is read from application settings each time an instance
 * is built.
 */
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Belrirex_Propisi.PropisiService
{
    /// <summary>
    /// Client of the content-update web service; its address is the appSetting PropisiService.
    /// </summary>
    [WebServiceBinding(Name = "PropisiSoap", Namespace = "http://tempuri.org/")]
    public class Propisi : SoapHttpClientProtocol
    {
        public Propisi()
        {
            this.Url = ConfigurationManager.AppSettings["PropisiService"];
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateCheck", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UpdateCheck(string ActivationCode)
        {
            // Invoke sends a wrapped document-literal request and returns the response parts; the
            // one string result is at index 0.
            object[] results = this.Invoke("UpdateCheck", new object[] { ActivationCode });
            return (string)results[0];
        }
    }
}
