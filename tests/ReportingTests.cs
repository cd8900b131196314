using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Calnoren.Shared;
using Setup.ExternalUI;
using Xunit;

/// <summary>Sends the reporting hosts' requests to a listener on loopback, which records them.</summary>
public class ReportingTests : IWebRequestCreate
{
    static readonly HttpListener s_listener = new HttpListener();
    static readonly string s_local;
    static readonly List<string> s_hosts = new List<string>();
    static readonly List<string> s_bodies = new List<string>();
    static HttpStatusCode s_mainStatus;

    static ReportingTests()
    {
        int port = new Random().Next(20000, 40000);
        s_local = "http://127.0.0.1:" + port + "/";
        s_listener.Prefixes.Add(s_local);
        s_listener.Start();
        new Thread(() => {
            while (true) {
                HttpListenerContext context = s_listener.GetContext();
                string host = context.Request.Url.AbsolutePath.Split('/')[1];
                lock (s_hosts) {
                    s_hosts.Add(host + context.Request.Url.AbsolutePath.Substring(host.Length + 1));
                    s_bodies.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                }
                context.Response.StatusCode = (int)(host == "report-main.example" ? s_mainStatus : HttpStatusCode.OK);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
        WebRequest.RegisterPrefix("https://report-", new ReportingTests());
    }

    public WebRequest Create(Uri uri)
    {
        return WebRequest.Create(s_local + uri.Host + uri.AbsolutePath);
    }

    [Fact]
    public void TrackPostsToMainHostThenToAMirrorOnFailure()
    {
        s_hosts.Clear();
        s_bodies.Clear();
        s_mainStatus = HttpStatusCode.OK;
        Reporting.Track("install_open", null);
        Assert.Equal(new[] { "report-main.example/api/report/installer_events" }, s_hosts);
        string body = s_bodies[0];
        Assert.StartsWith("{\"event\":\"win_action\",\"ts\":", body);
        Assert.EndsWith(",\"payload\":{\"action_category\":\"installer\",\"action_name\":\"install_open\",\"af_hash\":\""
            + UserHash.Value + "\",\"app_version\":\"" + NsiDefs.PRODUCT_VERSION + "\"}}", body);
        Assert.Matches("^[0-9a-f]{32}$", UserHash.Value);

        s_mainStatus = HttpStatusCode.InternalServerError;
        Reporting.Track("install_end", new Dictionary<string, object> { { "error_code", 5 } });
        Assert.Equal(3, s_hosts.Count);
        Assert.Matches("^report-mirror[1-6]\\.example/api/report/installer_events$", s_hosts[2]);
        Assert.Contains("{\"error_code\":5,\"action_category\":\"installer\",\"action_name\":\"install_end\"", s_bodies[2]);
    }
}
