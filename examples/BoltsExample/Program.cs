// Resolves an app link with the binding's WebViewAppLinkResolver and prints what it found.
// Usage: BoltsExample [URL]. With no URL it serves a sample page on 127.0.0.1 and resolves that.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BoltsSdk;

namespace BoltsExample
{
    /// <summary>
    /// Resolves the link in one blocking pass: Main starts the optional local server, waits on the
    /// resolver's task, then prints the targets and the web address, returning 1 if the task
    /// faulted and 0 otherwise.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// App Links meta tags for two Android apps, the second with no class tag, and one web
        /// address; Serve sends this same page whatever path is asked for.
        /// </summary>
        const string Page = @"<html><head>
<meta property=""al:android:package"" content=""com.example.reader"">
<meta property=""al:android:class"" content=""com.example.reader.ArticleActivity"">
<meta property=""al:android:url"" content=""reader://article/42"">
<meta property=""al:android:app_name"" content=""Reader"">
<meta property=""al:android:package"" content=""com.example.lite"">
<meta property=""al:android:url"" content=""lite://article/42"">
<meta property=""al:android:app_name"" content=""Reader Lite"">
<meta property=""al:web:url"" content=""https://example.com/article/42"">
</head><body>article 42</body></html>";

        static int Main(string[] args)
        {
            HttpListener server = null;
            string url = args.Length > 0 ? args[0] : null;
            if (url == null) {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/article/42";
                probe.Stop();
                server = new HttpListener();
                server.Prefixes.Add(url.Substring(0, url.IndexOf("/article")) + "/");
                server.Start();
                // Only one request is accepted, since Serve does not call BeginGetContext again.
                server.BeginGetContext(Serve, server);
            }

            Console.WriteLine("resolving " + url);
            var task = new WebViewAppLinkResolver(new Android.App.Application()).GetAppLinkFromUrlInBackground(Android.Net.Uri.Parse(url));
            // Blocks until the background task ends; the server is closed after that, whether the
            // task succeeded or failed.
            task.WaitForCompletion();
            server?.Close();
            if (task.IsFaulted) {
                Console.WriteLine("failed: " + task.Error.Message);
                return 1;
            }
            var link = (AppLink)task.Result;
            Console.WriteLine("targets: " + link.Targets.Count);
            foreach (var target in link.Targets)
                Console.WriteLine("  package={0} class={1} url={2} app={3}", target.PackageName, target.ClassName, target.Url, target.AppName);
            Console.WriteLine("web address: " + (link.WebUrl == null ? "(none)" : link.WebUrl.ToString()));
            return 0;
        }

        static void Serve(IAsyncResult result)
        {
            var server = (HttpListener)result.AsyncState;
            var context = server.EndGetContext(result);
            Console.WriteLine("served {0} (Prefer-Html-Meta-Tags: {1})", context.Request.Url.AbsolutePath, context.Request.Headers["Prefer-Html-Meta-Tags"]);
            var body = Encoding.UTF8.GetBytes(Page);
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
