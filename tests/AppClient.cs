/*
 * Drives one running app over HTTP the way a browser visit would. A single HttpClient with its own
 * CookieContainer carries the session cookie from request to request, so a sign-in or anything
 * else kept in the session holds for the later calls. Get and both Post overloads build the
 * request, can mark it as an XMLHttpRequest, and block until the response arrives. Ok turns any
 * status but 200 into an exception that carries the URL, the status and the body. Unique gives
 * short random names so that reruns against the same database do not collide.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace TELVENEX.Tests
{
    /// <summary>A browser visit of one started app: keeps its cookies (the session) across requests.</summary>
    public class AppClient : IDisposable
    {
        /// <summary>
        /// Ends in a colon so that the constructor only has to append the port.
        /// </summary>
        public const string Host = "http://127.0.0.1:";
        private readonly HttpClient http;

        /// <summary>The apps' ports are 8081-8083 plus TELVENEX_PORT_OFFSET, when set.</summary>
        public AppClient(int port)
        {
            int offset;
            // With TELVENEX_PORT_OFFSET set to 100, port 8082 becomes 8182. When the variable is
            // unset or not a number, TryParse fails and the port stays as given.
            if (int.TryParse(Environment.GetEnvironmentVariable("TELVENEX_PORT_OFFSET"), out offset)) port += offset;
            // Redirects are followed, so a post that redirects yields the final page.
            http = new HttpClient(new HttpClientHandler() { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { BaseAddress = new Uri(Host + port), Timeout = TimeSpan.FromSeconds(120) };
        }

        public HttpResponseMessage Get(string url, bool ajax = false)
        {
            HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Get, url);
            // ASP.NET MVC's IsAjaxRequest looks for this header.
            if (ajax) req.Headers.Add("X-Requested-With", "XMLHttpRequest");
            // .Result blocks, and a failed send surfaces wrapped in an AggregateException.
            return http.SendAsync(req).Result;
        }

        public HttpResponseMessage Post(string url, IDictionary<string, string> form, bool ajax = false)
        {
            // A null form is sent as an empty form body.
            HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form ?? new Dictionary<string, string>()) };
            if (ajax) req.Headers.Add("X-Requested-With", "XMLHttpRequest");
            return http.SendAsync(req).Result;
        }

        public HttpResponseMessage Post(string url, HttpContent content, bool ajax = false)
        {
            HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, url) { Content = content };
            if (ajax) req.Headers.Add("X-Requested-With", "XMLHttpRequest");
            return http.SendAsync(req).Result;
        }

        public static string Text(HttpResponseMessage res)
        {
            return res.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The body of a response that must be 200.</summary>
        public string Ok(HttpResponseMessage res)
        {
            string body = Text(res);
            // The body is read before the status is checked, so the exception shows the app's
            // error page.
            if (res.StatusCode != HttpStatusCode.OK) throw new Exception(res.RequestMessage.RequestUri + " answered " + (int)res.StatusCode + ": " + body);
            return body;
        }

        public static string Unique(string prefix)
        {
            // Format "N" has no hyphens. Unique("list") gives "list" followed by 8 lowercase hex
            // digits.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public void Dispose() { http.Dispose(); }
    }
}
