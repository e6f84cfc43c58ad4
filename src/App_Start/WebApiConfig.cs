/*
 * Registers the Basic credential check as a message handler that runs before routing, then maps
 * api/{controller}/{action}/{id} URLs, with id optional, to controller actions.
 */
using System.Web.Http;
using TouchBaseWebAPI.Authentication;

namespace TouchBaseWebAPI
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MessageHandlers.Add(new BasicAuthenticationHandler());

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
