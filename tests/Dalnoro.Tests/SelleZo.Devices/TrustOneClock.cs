using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalnoro.Tests.SelleZoDevices
{
    /// <summary>
    /// A TrustOne face clock as its HTTP API answers, on a localhost port: people and attendance
    /// records in memory, the clock's time as an offset from this machine's. Calls with another
    /// password are refused with the device's password error (1001).
    /// </summary>
    public sealed class TrustOneClock : IDisposable
    {
        public readonly Dictionary<string, JObject> People = new Dictionary<string, JObject>();
        public readonly List<JObject> Records = new List<JObject>();
        /// <summary>
        /// The clock's time is this machine's local time plus Offset. setTime stores the
        /// difference.
        /// </summary>
        public TimeSpan Offset;
        public readonly string Password;
        public readonly int Port;
        private readonly HttpListener listener = new HttpListener();

        public TrustOneClock(int port, string password)
        {
            Port = port;
            Password = password;
            // Listens on the loopback address only. The prefix must end in a slash.
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // Serve runs on a pool thread until Dispose closes the listener.
            Task.Run(() => Serve());
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, with a local time converted first. 1970-01-01
        /// 00:00:02 UTC gives 2000.
        /// </summary>
        public static long Milliseconds(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        public void AddRecord(string personId, string orgName, DateTime time, bool isPassed, int verificationMode)
        {
            // The time is stored as epoch milliseconds so record ranges compare as numbers.
            Records.Add(new JObject { ["personId"] = personId, ["orgName"] = orgName, ["time"] = Milliseconds(time), ["isPassed"] = isPassed, ["deviceVerificationMode"] = verificationMode });
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // Closing the listener makes GetContext throw, which ends the loop.
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // Slashes are trimmed, so "/person/find/" matches "person/find".
                var reply = Answer(context.Request.Url.AbsolutePath.Trim('/'), context.Request, body);
                var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Success carries code "0", and a failure's message repeats its code.
        /// </summary>
        private static JObject Reply(bool success, string code, JToken data = null)
        {
            return new JObject { ["success"] = success, ["code"] = code, ["msg"] = success ? "ok" : "error " + code, ["data"] = data };
        }

        private JObject Answer(string path, HttpListenerRequest request, string body)
        {
            // The arguments come in the query string, a form or a JSON body.
            var args = new JObject();
            // Query values go in first. JSON or form body values then overwrite any with the same
            // key.
            foreach (string key in request.QueryString) args[key] = request.QueryString[key];
            if (body.StartsWith("{")) args.Merge(JObject.Parse(body));
            else if (body.Length > 0)
                foreach (var pair in body.Split('&').Select(p => p.Split('=')))
                    args[WebUtility.UrlDecode(pair[0])] = WebUtility.UrlDecode(pair[1]);
            // The password is checked before the path, so without it even an unknown path gets
            // "_1001". A missing pass is refused too.
            if ((string)args["pass"] != Password) return Reply(false, "_1001");

            switch (path)
            {
                case "device/information":
                    return Reply(true, "0", new JObject
                    {
                        ["deviceTime"] = Milliseconds(DateTime.Now + Offset).ToString(CultureInfo.InvariantCulture),
                        ["version"] = "TO-1.2",
                        ["personCount"] = People.Count.ToString(),
                        ["faceCount"] = "0",
                        ["fingerCount"] = "0"
                    });
                case "setTime":
                    // timeStamp is in epoch milliseconds. The offset is that instant, as local
                    // time, minus now.
                    Offset = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(double.Parse((string)args["timeStamp"], CultureInfo.InvariantCulture)).ToLocalTime() - DateTime.Now;
                    return Reply(true, "0");
                case "newFindRecords":
                    // Older firmware: the range is in UTC.
                    var start = Milliseconds(DateTime.SpecifyKind(DateTime.ParseExact((string)args["startTime"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), DateTimeKind.Utc));
                    var end = Milliseconds(DateTime.SpecifyKind(DateTime.ParseExact((string)args["endTime"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), DateTimeKind.Utc));
                    // Both bounds are inclusive.
                    return Reply(true, "0", new JObject { ["records"] = new JArray(Records.Where(r => (long)r["time"] >= start && (long)r["time"] <= end)) });
                case "person/create":
                case "person/update":
                    var person = (JObject)args["person"];
                    var id = (string)person["id"];
                    // Creating an existing id fails with 3003, and updating a missing id fails
                    // with 3009.
                    if (People.ContainsKey(id) == (path == "person/create")) return Reply(false, path == "person/create" ? "3003" : "3009");
                    People[id] = person;
                    return Reply(true, "0", person);
                case "person/find":
                    var wanted = (string)args["id"];
                    // An id of "-1" finds every person.
                    return Reply(true, "0", new JArray(People.Values.Where(p => wanted == "-1" || (string)p["id"] == wanted)));
                case "person/delete":
                    var gone = (string)args["id"];
                    // "-1" deletes everyone, and deleting an unknown id fails with 3009.
                    if (gone == "-1") People.Clear();
                    else if (!People.Remove(gone)) return Reply(false, "3009");
                    return Reply(true, "0");
                case "face/find":
                    // No faces are ever held.
                    return Reply(true, "0", new JArray());
                default:
                    // Unknown paths fail with 1006.
                    return Reply(false, "1006");
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
