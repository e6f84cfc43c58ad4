/*
 * Checks the Basic Authorization header of each request and, on a match, sets the principal on
 * both the thread and the request context, where Web API authorization reads it. Requests always
 * go on down the pipeline; a bad or missing header only leaves them anonymous.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace TouchBaseWebAPI.Authentication
{
    /// <summary>
    /// Admits a caller whose HTTP Basic credentials are the apiUser and apiPassword settings;
    /// [Authorize] refuses any other caller with 401.
    /// </summary>
    public class BasicAuthenticationHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var header = request.Headers.Authorization;
            if (header != null && header.Scheme == "Basic" && !string.IsNullOrEmpty(header.Parameter))
            {
                string[] credentials;
                try
                {
                    // Decodes the Base64 text as UTF-8 user:password; splitting into at most two
                    // parts lets the password hold colons, so "u:a:b" gives "u" and "a:b".
                    credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Parameter)).Split(new[] { ':' }, 2);
                }
                catch (FormatException)
                {
                    credentials = new string[0];
                }
                // An absent setting is null and never equals a decoded string, so no one is
                // admitted then.
                if (credentials.Length == 2 && credentials[0] == ConfigurationManager.AppSettings["apiUser"] && credentials[1] == ConfigurationManager.AppSettings["apiPassword"])
                {
                    IPrincipal principal = new GenericPrincipal(new GenericIdentity(credentials[0], "Basic"), null);
                    Thread.CurrentPrincipal = principal;
                    request.GetRequestContext().Principal = principal;
                }
            }
            return base.SendAsync(request, cancellationToken);
        }
    }
}
