/*
 * Self-hosts the API with OWIN. Main starts a listener on the configured URL using Startup, whose
 * Configuration builds the Web API setup from WebApiConfig; the thread then sleeps forever so the
 * listener stays open.
 */
using Microsoft.Owin.Hosting;
using Owin;
using System;
using System.Configuration;
using System.Threading;
using System.Web.Http;

namespace TouchBaseWebAPI
{
    /// <summary>
    /// The host's part: serves the Web API of WebApiConfig on the listenUrl setting.
    /// </summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            HttpConfiguration config = new HttpConfiguration();
            WebApiConfig.Register(config);
            app.UseWebApi(config);
        }

        public static void Main()
        {
            string url = ConfigurationManager.AppSettings["listenUrl"];
            using (WebApp.Start<Startup>(url))
            {
                Console.WriteLine("Listening on " + url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
