/*
 * Sets up the OWIN pipeline to host Web API. It allows cross-origin requests from any origin, maps
 * routes from controller attributes, and returns only JSON with camelCase property names.
 */
using System.Configuration;
using System.Web.Http;
using Microsoft.Owin.Cors;
using Newtonsoft.Json.Serialization;
using Owin;

namespace ZBtoTally.Api
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            var config = new HttpConfiguration();
            // Every caller, local or remote, gets full exception details in error responses.
            config.IncludeErrorDetailPolicy = System.Web.Http.IncludeErrorDetailPolicy.Always;

            // Permissive CORS
            app.UseCors(CorsOptions.AllowAll);

            // Attribute routing
            config.MapHttpAttributeRoutes();

            // JSON only, camelCase.
            config.Formatters.Remove(config.Formatters.XmlFormatter);
            config.Formatters.JsonFormatter.SerializerSettings.ContractResolver =
                new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() };

            // OWIN runs middleware in the order it is registered, so CORS handling happens before
            // requests reach the routed controllers.
            app.UseWebApi(config);
        }
    }
}
