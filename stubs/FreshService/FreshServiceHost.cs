/*
 * Stand-in for the FreshService helpdesk REST API and its agent web pages (the real service cannot
 * be had here). A small HTTP server on loopback (System.Net.HttpListener) that answers what the
 * CRM tab sends: GET /api/v2/requesters?query="field:'value' OR ..." from its own data file,
 * POST /api/v2/tickets (201 with Location, kept in memory), GET /api/v2/tickets/<id>, and plain
 * pages for /a/tickets/new and /a/requesters/<id>. API calls need Basic auth "<api key>:<any>".
 * Tests use Start/Stop in-process; Main runs it standalone: FreshService.exe [prefix] [dataFile] [apiKey].
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FreshService
{
    public class FreshServiceHost
    {
        public const string DefaultPrefix = "http://127.0.0.1:8090/";
        public const string DefaultApiKey = "stub-api-key";

        /// <summary>The requesters read from the data file, as the search returns them.</summary>
        public List<JObject> Requesters = new List<JObject>();
        /// <summary>Tickets created through POST /api/v2/tickets, in order.</summary>
        public List<JObject> Tickets = new List<JObject>();
        /// <summary>Every requester query received, decoded and without its double quotes.</summary>
        public List<string> Queries = new List<string>();
        public string ApiKey;

        private HttpListener listener;
        /// <summary>
        /// Ticket ids start at 1 for each host, and tickets are kept only in memory, so they are
        /// gone after Stop or a restart. The real Freshservice keeps them.
        /// </summary>
        private int nextTicketId = 1;

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "freshservice.json");
            string apiKey = args.Length > 2 ? args[2] : DefaultApiKey;
            FreshServiceHost host = new FreshServiceHost();
            host.Start(prefix, dataFile, apiKey);
            Console.WriteLine("FreshService stand-in on " + prefix + " (API key \"" + apiKey + "\", data " + dataFile + ")");
            new ManualResetEvent(false).WaitOne();
        }

        public void Start(string prefix, string dataFile, string apiKey)
        {
            ApiKey = apiKey;
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            Requesters = data["requesters"].Children<JObject>().ToList();

            listener = new HttpListener();
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            listener.Start();
            Thread thread = new Thread(Listen) { IsBackground = true, Name = "FreshService stand-in" };
            thread.Start(listener);
        }

        public void Stop()
        {
            if (listener == null) return;
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
            listener = null;
        }

        private void Listen(object state)
        {
            HttpListener l = (HttpListener)state;
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
                string method = ctx.Request.HttpMethod;
                Match m;

                if (path.StartsWith("/api/"))
                {
                    if (!IsAuthorized(ctx.Request))
                    {
                        ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"FreshService stand-in\"");
                        Reply(ctx, 401, Error("invalid_credentials", "You have to be logged in to perform this action."));
                    }
                    else if (method == "GET" && path == "/api/v2/requesters") SearchRequesters(ctx);
                    else if (method == "POST" && path == "/api/v2/tickets") CreateTicket(ctx);
                    else if (method == "GET" && (m = Regex.Match(path, @"^/api/v2/tickets/(\d+)$")).Success)
                    {
                        JObject ticket;
                        lock (Tickets) ticket = Tickets.FirstOrDefault(t => (string)t["id"] == m.Groups[1].Value);
                        if (ticket == null) Reply(ctx, 404, Error("not_found", "Ticket not found"));
                        else Reply(ctx, 200, new JObject { ["ticket"] = ticket }.ToString(Formatting.None));
                    }
                    else Reply(ctx, 404, Error("not_found", "No such API path"));
                }
                else if (method == "GET" && path == "/a/tickets/new")
                {
                    ReplyHtml(ctx, 200, "New Ticket", "<form><p>Requester <input name=\"email\"></p><p>Subject <input name=\"subject\"></p>"
                        + "<p>Description <textarea name=\"description\"></textarea></p><p><button type=\"button\">Create</button></p></form>");
                }
                else if (method == "GET" && (m = Regex.Match(path, @"^/a/requesters/(\d+)$")).Success)
                {
                    JObject r = Requesters.FirstOrDefault(x => (string)x["id"] == m.Groups[1].Value);
                    if (r == null) ReplyHtml(ctx, 404, "Requester not found", "<p>No requester " + m.Groups[1].Value + ".</p>");
                    else ReplyHtml(ctx, 200, "Requester " + WebUtility.HtmlEncode(r["first_name"] + " " + r["last_name"]),
                        "<p>Email: " + WebUtility.HtmlEncode((string)r["primary_email"]) + "</p><p>Work phone: " + WebUtility.HtmlEncode((string)r["work_phone_number"])
                        + "</p><p>Mobile phone: " + WebUtility.HtmlEncode((string)r["mobile_phone_number"]) + "</p>");
                }
                else ReplyHtml(ctx, 404, "Not found", "<p>No page here.</p>");
            }
            catch (Exception ex)
            {
                try { Reply(ctx, 500, Error("internal_error", ex.Message)); } catch (Exception) { }
            }
        }

        /// <summary>Basic auth: the user name must be the API key; the password (the client sends "X") is not checked.</summary>
        private bool IsAuthorized(HttpListenerRequest req)
        {
            string auth = req.Headers["Authorization"];
            if (auth == null || !auth.StartsWith("Basic ")) return false;
            try
            {
                string pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
                int colon = pair.IndexOf(':');
                return colon >= 0 && pair.Substring(0, colon) == ApiKey;
            }
            catch (FormatException) { return false; }
        }

        /// <summary>
        /// The query parameter is a double-quoted filter: terms field:'value' (or field:value for numbers and
        /// booleans) joined by OR and AND, AND binding tighter. A requester matches a term when that field
        /// equals the value exactly. The raw query is decoded here with UnescapeDataString, so a '+' the
        /// client did not escape stays a '+'.
        /// </summary>
        private void SearchRequesters(HttpListenerContext ctx)
        {
            string rawUrl = ctx.Request.RawUrl;
            string raw = (rawUrl.Contains("?") ? rawUrl.Substring(rawUrl.IndexOf('?') + 1) : "").Split('&').FirstOrDefault(p => p.StartsWith("query="));
            string query = raw == null ? null : Uri.UnescapeDataString(raw.Substring("query=".Length)).Trim();
            if (query == null || query.Length < 2 || !query.StartsWith("\"") || !query.EndsWith("\""))
            {
                Reply(ctx, 400, Error("invalid_value", "query must be a double-quoted filter"));
                return;
            }
            query = query.Substring(1, query.Length - 2);
            lock (Queries) Queries.Add(query);

            List<List<KeyValuePair<string, string>>> orGroups = ParseQuery(query);
            if (orGroups == null)
            {
                Reply(ctx, 400, Error("invalid_value", "could not parse query: " + query));
                return;
            }
            HashSet<string> knownFields = new HashSet<string>(Requesters.SelectMany(r => r.Properties().Select(p => p.Name)));
            string unknown = orGroups.SelectMany(g => g).Select(t => t.Key).FirstOrDefault(f => !knownFields.Contains(f));
            if (unknown != null)
            {
                Reply(ctx, 400, Error("invalid_field", "unknown field " + unknown));
                return;
            }

            JArray found = new JArray(Requesters.Where(r => orGroups.Any(g => g.All(t => FieldEquals(r[t.Key], t.Value)))));
            Reply(ctx, 200, new JObject { ["requesters"] = found }.ToString(Formatting.None));
        }

        private static readonly Regex termRx = new Regex(@"\G\s*(\w+)\s*:\s*(?:'([^']*)'|([^\s']+))\s*");
        private static readonly Regex opRx = new Regex(@"\G(OR|AND)\s+");

        /// <summary>Returns the OR groups, each a list of AND-ed (field, value) terms, or null when the text does not parse.</summary>
        private static List<List<KeyValuePair<string, string>>> ParseQuery(string query)
        {
            List<List<KeyValuePair<string, string>>> groups = new List<List<KeyValuePair<string, string>>> { new List<KeyValuePair<string, string>>() };
            int pos = 0;
            while (true)
            {
                Match t = termRx.Match(query, pos);
                if (!t.Success) return null;
                groups.Last().Add(new KeyValuePair<string, string>(t.Groups[1].Value, t.Groups[2].Success ? t.Groups[2].Value : t.Groups[3].Value));
                pos = t.Index + t.Length;
                if (pos == query.Length) return groups;
                Match op = opRx.Match(query, pos);
                if (!op.Success) return null;
                if (op.Groups[1].Value == "OR") groups.Add(new List<KeyValuePair<string, string>>());
                pos = op.Index + op.Length;
            }
        }

        private static bool FieldEquals(JToken field, string value)
        {
            if (field == null || field.Type == JTokenType.Null) return false;
            if (field.Type == JTokenType.Boolean) return string.Equals(field.ToString(), value, StringComparison.OrdinalIgnoreCase);
            return field.ToString() == value;
        }

        /// <summary>
        /// This stub stores any JSON object as a ticket and only adds id and created_at. The real
        /// Freshservice API checks the ticket's required fields and answers a ticket that lacks
        /// them with a 400 validation error.
        /// </summary>
        private void CreateTicket(HttpListenerContext ctx)
        {
            string body;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            JObject ticket;
            try { ticket = JObject.Parse(body); }
            catch (JsonException) { Reply(ctx, 400, Error("invalid_json", "Request body has invalid JSON format")); return; }

            lock (Tickets)
            {
                ticket["id"] = nextTicketId++;
                ticket["created_at"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
                Tickets.Add(ticket);
            }
            ctx.Response.AddHeader("Location", ctx.Request.Url.GetLeftPart(UriPartial.Authority) + "/api/v2/tickets/" + ticket["id"]);
            Reply(ctx, 201, new JObject { ["ticket"] = ticket }.ToString(Formatting.None));
        }

        private static string Error(string code, string message)
        {
            return new JObject { ["code"] = code, ["message"] = message }.ToString(Formatting.None);
        }

        private static void Reply(HttpListenerContext ctx, int status, string json)
        {
            Send(ctx, status, "application/json; charset=utf-8", json);
        }

        private static void ReplyHtml(HttpListenerContext ctx, int status, string title, string body)
        {
            Send(ctx, status, "text/html; charset=utf-8", "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + title
                + " - FreshService stand-in</title></head><body><h1>" + title + "</h1>" + body + "</body></html>");
        }

        private static void Send(HttpListenerContext ctx, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}
