/*
 * Sends installer telemetry events as JSON over HTTPS POST. Track adds standard fields to the
 * caller's payload and wraps it with an event name and a millisecond Unix timestamp. It posts the
 * result to the main reporting host, and only if that post does not return 200 OK does it try one
 * randomly chosen mirror. TrackAsync does the same work on a thread pool thread and drops any
 * exception, so callers neither wait nor see failures.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;

namespace Setup.ExternalUI
{
    class Reporting
    {
        private static string[] _domains = new string[] {  
            "report-mirror1.example",
            "report-mirror2.example",
            "report-mirror3.example",
            "report-mirror4.example",
            "report-mirror5.example",
            "report-mirror6.example",
        };

        /// <summary>
        /// The payload may be null, in which case Track creates an empty dictionary.
        /// </summary>
        public static void TrackAsync(string actionName, IDictionary<string, object> payload = null)
        {
            RunAsync(() => Track(actionName, payload));
        }

        public static void Track(string actionName, IDictionary<string, object> payload)
        {
            if (payload == null) {
                payload = new Dictionary<string, object>();
            }
            // These writes go into the dictionary the caller passed, overwriting any keys with the
            // same names.
            payload["action_category"] = "installer";
            payload["action_name"] = actionName;
            payload["af_hash"] = Calnoren.Shared.UserHash.Value;
            payload["app_version"] = NsiDefs.PRODUCT_VERSION;

            var postData = ToJson(new Dictionary<string, object>() { 
                {"event", "win_action"}, 
                {"ts", GetTimestamp()},
                {"payload", payload}});

            // There are at most two attempts: the main host, then one mirror. Random.Next(0, 6)
            // returns an index from 0 to 5. If both posts fail, nothing is reported.
            if (!PostData(GetReportingUri("report-main.example"), postData)) {
                PostData(GetReportingUri(_domains[new Random().Next(0, _domains.Length)]), postData);
            }
        }

        /// <summary>
        /// Dictionaries become JSON objects recursively, strings are wrapped in quotes, and
        /// everything else uses ToString. For example, {"error_code": 0} becomes {"error_code":0},
        /// and Track's outer dictionary becomes {"event":"win_action","ts":...,"payload":{...}}.
        /// </summary>
        private static string ToJson(object obj)
        {
            if (obj is IDictionary<string, object>) {
                IDictionary<string, object> dict = obj as IDictionary<string, object>;
                var builder = new StringBuilder();
                builder.Append('{');
                foreach (var pair in dict) {
                    // A length of 1 means only '{' has been written, so a comma precedes every
                    // pair after the first. An empty dictionary yields "{}".
                    if (builder.Length != 1) {
                        builder.Append(',');
                    }
                    builder.AppendFormat("\"{0}\":{1}", pair.Key, ToJson(pair.Value));
                }
                builder.Append('}');
                return builder.ToString();
            }

            if (obj is string) {
                return "\"" + obj.ToString() + "\"";
            }
            return obj.ToString();
        }

        private static long GetTimestamp()
        {
            // For example, one second after the Unix epoch gives 1000.
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        private static void RunAsync(Action action)
        {
            // The catch inside the work item matters: an unhandled exception on a thread pool
            // thread would end the installer process.
            ThreadPool.QueueUserWorkItem(x => {
                try {
                    action();
                }
                catch { }
            });
        }

        /// <summary>
        /// Returns true only for status 200. Connection, TLS and HTTP error responses all throw
        /// inside the try and give false.
        /// </summary>
        private static bool PostData(string url, string postData)
        {
            bool ok = false;
            try {
                var request = WebRequest.Create(url);
                request.Method = "POST";
                byte[] bytes = Encoding.UTF8.GetBytes(postData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = bytes.Length;
                using (var postStream = request.GetRequestStream()) {
                    postStream.Write(bytes, 0, bytes.Length);
                }
                var postResponse = request.GetResponse();
                // Other success codes such as 204 also count as failure here, which leads Track to
                // try a mirror.
                ok = ((HttpWebResponse)postResponse).StatusCode == HttpStatusCode.OK;
                postResponse.Close();
            }
            catch { }
            return ok;
        }

        private static string GetReportingUri(string domain)
        {
            return string.Format("https://{0}/api/report/installer_events", domain);
        }
    }
}
