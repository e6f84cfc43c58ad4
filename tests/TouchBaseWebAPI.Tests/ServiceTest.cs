/*
 * A base class for xUnit tests that runs the Web API in memory through an HttpServer set up by
 * WebApiConfig.Register, together with a netDumbster SMTP server and an HttpListener that stands
 * in as the SMS gateway and keeps each request's query string. All of these are static, so every
 * derived test class shares one client, one mail server and one SMS list. This sharing is why
 * parallel test runs are switched off for the assembly. Each test's constructor empties every
 * table and clears the captured mails and SMS messages. Call asserts a 200 status and parses the
 * JSON reply, and Mails waits for mail the service may send on another thread.
 */
using MySql.Data.MySqlClient;
using netDumbster.smtp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Web.Http;
using TouchBaseWebAPI.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TouchBaseWebAPI.Tests
{
    /// <summary>
    /// Calls the service in process as WebApiConfig joins it, on an emptied database, with an SMTP
    /// server and an SMS gateway on the ports of the settings that record what they receive.
    /// </summary>
    public abstract class ServiceTest
    {
        /// <summary>
        /// Static initializers run in declaration order, so the client, and the encoder it sets,
        /// come before the SMTP server and gateway read their settings.
        /// </summary>
        private static readonly HttpClient Client = CreateClient();
        /// <summary>
        /// int.Parse throws if smtpPort is missing, which fails the type initializer and so every
        /// test that uses this class.
        /// </summary>
        protected static readonly SimpleSmtpServer Smtp = SimpleSmtpServer.Start(int.Parse(ConfigurationManager.AppSettings["smtpPort"]));
        /// <summary>
        /// The list is also the lock shared by the listener thread and the tests.
        /// </summary>
        private static readonly List<NameValueCollection> SmsMessages = StartSmsGateway();

        protected ServiceTest()
        {
            // database() limits the list to the schema of the connection string, so tables in
            // other schemas are untouched.
            DataTable tables = Query("select table_name from information_schema.tables where table_schema=database()");
            // For tables a and b this runs "truncate table a;truncate table b" as one batch.
            Sql(string.Join(";", tables.Rows.Cast<DataRow>().Select(r => "truncate table " + r[0])));
            Smtp.ClearReceivedEmail();
            lock (SmsMessages) SmsMessages.Clear();
        }

        private static HttpClient CreateClient()
        {
            // Under Mono, HttpUtility's first look for an encoder in the web configuration swaps the
            // process to a configuration system that, in a test host, sees no application settings.
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            HttpConfiguration config = new HttpConfiguration();
            WebApiConfig.Register(config);
            // Requests go straight to the in-memory HttpServer, and a relative path such as
            // "Updaterequest/GetProfile" is appended after "api/" because the base address ends
            // with a slash.
            return new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/api/") };
        }

        private static List<NameValueCollection> StartSmsGateway()
        {
            List<NameValueCollection> messages = new List<NameValueCollection>();
            HttpListener listener = new HttpListener();
            // HttpListener prefixes must end with "/", which the setting is written without.
            listener.Prefixes.Add(ConfigurationManager.AppSettings["smsGatewayUrl"] + "/");
            listener.Start();
            // The background thread does not keep the process alive, and it serves one request at
            // a time forever, answering each with an empty default response.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    lock (messages) messages.Add(context.Request.QueryString);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return messages;
        }

        protected static HttpResponseMessage Send(HttpMethod method, string path, object body = null, bool authorized = false)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, path);
            // A body is always attached, as an empty JSON string when there is none, even for GET.
            request.Content = new StringContent(body == null ? "" : JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            if (authorized)
            {
                string credentials = ConfigurationManager.AppSettings["apiUser"] + ":" + ConfigurationManager.AppSettings["apiPassword"];
                // Basic authentication carries base64 of the UTF-8 bytes of "user:password".
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
            }
            return Client.SendAsync(request).Result;
        }

        protected static JToken Call(HttpMethod method, string path, object body = null, bool authorized = false)
        {
            HttpResponseMessage response = Send(method, path, body, authorized);
            // Checking the status before parsing makes a failing call report its status instead of
            // a JSON error.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        protected static JToken Post(string path, object body = null, bool authorized = false) => Call(HttpMethod.Post, path, body, authorized);

        protected static void Sql(string sql) => MySql.Data.MySqlClient.MySqlHelper.ExecuteNonQuery(GlobalVar.strAppConn, sql);

        protected static DataTable Query(string sql) => MySql.Data.MySqlClient.MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, sql).Tables[0];

        protected static object Scalar(string sql) => MySql.Data.MySqlClient.MySqlHelper.ExecuteScalar(GlobalVar.strAppConn, sql);

        /// <summary>The mails received, once there are count of them (mails may be sent on another thread).</summary>
        protected static SmtpMessage[] Mails(int count)
        {
            // Polls at most 50 times at 100 ms, about five seconds, and returns what has arrived
            // even if it is fewer than count.
            for (int i = 0; i < 50 && Smtp.ReceivedEmailCount < count; i++) Thread.Sleep(100);
            // The extra wait lets any surplus mail arrive, so a test that expects exactly count
            // can see it.
            Thread.Sleep(200);
            return Smtp.ReceivedEmail;
        }

        protected static NameValueCollection[] Sms()
        {
            // The copy is taken under the lock, so the listener thread cannot change it while a
            // test reads it.
            lock (SmsMessages) return SmsMessages.ToArray();
        }

        protected static string Body(SmtpMessage mail) => mail.MessageParts[0].BodyData;
    }
}
