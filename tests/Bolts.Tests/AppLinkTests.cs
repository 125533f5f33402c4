/*
 * Resolves app links through the bound WebViewAppLinkResolver against a local HttpListener that
 * serves fixed pages. Each test instance picks a free loopback port, starts the listener in the
 * constructor and closes it in Dispose. Serve accepts one request, re-arms itself for the next,
 * records the Prefer-Html-Meta-Tags header and writes the page for the request path. Resolve
 * blocks until the task completes, so tests read its result or error directly. Other tests cover
 * continuations through a small IContinuation adapter and the Java-to-managed type lookups.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BoltsSdk;
using Java.Interop;
using Xunit;

namespace Bolts.Tests
{
    public class AppLinkTests : IDisposable
    {
        /// <summary>
        /// The page lists two android targets. The second has no class and puts content before
        /// property. The first's app name holds an HTML entity that must come back decoded as
        /// "First &amp; Co".
        /// </summary>
        static readonly Dictionary<string, string> pages = new Dictionary<string, string>
        {
            ["/two"] = @"<html><head>
<meta property=""al:android:package"" content=""com.example.first"">
<meta property=""al:android:class"" content=""com.example.first.Main"">
<meta property=""al:android:url"" content=""first://item/1"">
<meta property=""al:android:app_name"" content=""First &amp; Co"">
<meta property=""al:android:package"" content=""com.example.second"">
<meta content=""second://item/1"" property=""al:android:url"">
<meta property=""al:android:app_name"" content=""Second"">
<meta property=""al:web:url"" content=""https://example.com/item/1"">
</head><body></body></html>",
        };

        readonly HttpListener server = new HttpListener();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own port and listener.
        /// </summary>
        readonly string root = "http://127.0.0.1:" + FreePort() + "/";
        /// <summary>
        /// Serve adds to this list from a listener callback, so it takes a lock on the list.
        /// </summary>
        readonly List<string> preferHeaders = new List<string>();

        public AppLinkTests()
        {
            server.Prefixes.Add(root);
            server.Start();
            server.BeginGetContext(Serve, null);
        }

        void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            // Closing the listener in Dispose completes the pending accept with one of these
            // exceptions; returning without re-arming ends the accept loop.
            try {
                context = server.EndGetContext(result);
            } catch (ObjectDisposedException) {
                return;
            } catch (HttpListenerException) {
                return;
            }
            // Re-arming before the response is written lets another request be accepted while this
            // one is handled.
            server.BeginGetContext(Serve, null);
            lock (preferHeaders)
                preferHeaders.Add(context.Request.Headers["Prefer-Html-Meta-Tags"]);
            var body = Encoding.UTF8.GetBytes(pages[context.Request.Url.AbsolutePath]);
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static int FreePort()
        {
            // Binding to port 0 lets the system choose a free port, and stopping the probe frees
            // that port for the listener or, in one test, leaves it with nothing listening.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            server.Close();
        }

        static BoltsSdk.Task Resolve(string url)
        {
            IAppLinkResolver resolver = new WebViewAppLinkResolver(new Android.App.Application());
            var task = resolver.GetAppLinkFromUrlInBackground(Android.Net.Uri.Parse(url));
            // Blocking here hands callers a completed task, with either Result or Error set.
            task.WaitForCompletion();
            return task;
        }

        [Fact]
        public void TwoAndroidTargetsComeInPageOrderWithTheirFields()
        {
            var task = Resolve(root + "two");
            Assert.False(task.IsFaulted);
            var link = (AppLink)task.Result;
            Assert.Equal(root + "two", link.SourceUrl.ToString());
            Assert.Equal("https://example.com/item/1", link.WebUrl.ToString());
            Assert.Equal(2, link.Targets.Count);
            var first = link.Targets[0];
            Assert.Equal(new[] { "com.example.first", "com.example.first.Main", "first://item/1", "First & Co" },
                new[] { first.PackageName, first.ClassName, first.Url.ToString(), first.AppName });
            var second = link.Targets[1];
            Assert.Equal(new[] { "com.example.second", null, "second://item/1", "Second" },
                new[] { second.PackageName, second.ClassName, second.Url.ToString(), second.AppName });
            // Exactly one request must have reached the server, and it must have asked for the al
            // meta tags.
            Assert.Equal(new[] { "al" }, preferHeaders);
        }

        [Fact]
        public void AnUnreachableAddressFaultsTheTask()
        {
            // A freshly probed port has no listener, so the connection is refused and the task
            // faults with a message and no result.
            var task = Resolve("http://127.0.0.1:" + FreePort() + "/");
            Assert.True(task.IsFaulted);
            Assert.Null(task.Result);
            Assert.False(string.IsNullOrEmpty(task.Error.Message));
        }

        [Fact]
        public void AContinuationRunsWithTheTaskResult()
        {
            var task = Resolve(root + "two");
            AppLink seen = null;
            // The lambda both stores the result and returns it, since an assignment yields its
            // value, so the next task's result is the same object.
            var next = task.ContinueWith(new Continuation(t => seen = (AppLink)t.Result));
            next.WaitForCompletion();
            Assert.Same(task.Result, seen);
            Assert.Same(seen, next.Result);
            Assert.Equal("com.example.second", seen.Targets[1].PackageName);
        }

        [Fact]
        public void RegisteredJavaNamesResolveToTheBindingTypes()
        {
            // RegisterPackages is invoked by reflection on the binding assembly so the bolts Java
            // names are registered before they are looked up.
            typeof(WebViewAppLinkResolver).Assembly.GetType("Java.Interop.__TypeRegistrations")
                .GetMethod("RegisterPackages").Invoke(null, null);
            Assert.Equal(typeof(BoltsSdk.Task), TypeManager.GetJavaToManagedType("bolts/Task"));
            Assert.Equal(typeof(WebViewAppLinkResolver), TypeManager.GetJavaToManagedType("bolts/WebViewAppLinkResolver"));
            // Nested Java classes are named with $ between the outer and inner class names.
            Assert.Equal(typeof(AppLink.Target), TypeManager.GetJavaToManagedType("bolts/AppLink$Target"));
            Assert.Null(TypeManager.GetJavaToManagedType("bolts/NoSuchClass"));
        }

        /// <summary>
        /// Wraps a delegate as a Java object so a managed lambda can be passed where the binding
        /// expects an IContinuation.
        /// </summary>
        sealed class Continuation : Java.Lang.Object, IContinuation
        {
            readonly Func<BoltsSdk.Task, Java.Lang.Object> then;

            public Continuation(Func<BoltsSdk.Task, Java.Lang.Object> then)
            {
                this.then = then;
            }

            public Java.Lang.Object Then(BoltsSdk.Task task)
            {
                return then(task);
            }
        }
    }
}
