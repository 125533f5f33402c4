// Stand-in for the Java side of the bolts library (its jar) and the few java.* classes it hands
// out: Task, Continuation, AppLinkResolver, WebViewAppLinkResolver, AppLink and AppLink$Target,
// played by C# classes the stand-in JVM dispatches to. android.net.Uri's Java side is the device
// stand-in's own Android.Net.Uri.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;

namespace Android.Runtime
{
    /// <summary>
    /// Only a message is kept, and no getMessage is played, so calling it through Jvm throws
    /// NoSuchMethodError where java.lang.Exception would answer.
    /// </summary>
    [Java("java/lang/Exception")]
    internal sealed class JException : JObject
    {
        public string Message;
    }

    [Java("java/util/List")]
    internal interface JList
    {
    }

    /// <summary>
    /// Only size and get are played; any other java.util.ArrayList method, add included, is not
    /// found and throws, though C# code may fill Items directly.
    /// </summary>
    [Java("java/util/ArrayList")]
    internal sealed class JArrayList : JObject, JList
    {
        public readonly List<JObject> Items = new List<JObject>();

        [Java("size()I")]
        int Size() => Items.Count;

        [Java("get(I)Ljava/lang/Object;")]
        JObject Get(int index) => Items[index];
    }

    [Java("bolts/Continuation")]
    internal interface JContinuation
    {
    }

    [Java("bolts/AppLinkResolver")]
    internal interface JAppLinkResolver
    {
    }

    /// <summary>
    /// Only the five methods marked below are played; isCompleted, isCancelled, onSuccess and the
    /// rest of bolts.Task throw NoSuchMethodError here, and a task is never cancelled.
    /// </summary>
    [Java("bolts/Task")]
    internal sealed class JTask : JObject
    {
        readonly object gate = new object();
        bool completed;
        JObject result, error;
        List<Action> continuations = new List<Action>();

        public void Complete(JObject value, JObject exception)
        {
            List<Action> then;
            lock (gate) {
                result = value;
                error = exception;
                completed = true;
                Monitor.PulseAll(gate);
                then = continuations;
                continuations = null;
            }
            foreach (var run in then)
                run();
        }

        /// <summary>
        /// bolts hands back the exception that was thrown; here getError gives a new
        /// java.lang.Exception holding only its message, so the exception's type and stack are
        /// lost.
        /// </summary>
        public static JException Error(Exception e)
        {
            return new JException { Message = e.Message };
        }

        [Java("getResult()Ljava/lang/Object;")]
        JObject GetResult() { lock (gate) return result; }

        [Java("getError()Ljava/lang/Exception;")]
        JObject GetError() { lock (gate) return error; }

        [Java("isFaulted()Z")]
        bool IsFaulted() { lock (gate) return error != null; }

        [Java("waitForCompletion()V")]
        void WaitForCompletion()
        {
            lock (gate)
                while (!completed)
                    Monitor.Wait(gate);
        }

        /// <summary>
        /// The continuation runs on the thread that completes this task (at once if it is done);
        /// its answer, or its failure, completes the task returned.
        /// </summary>
        [Java("continueWith(Lbolts/Continuation;)Lbolts/Task;")]
        JObject ContinueWith(JObject continuation)
        {
            var next = new JTask();
            Action run = () => {
                JObject value;
                try {
                    value = (JObject)Jvm.Call(continuation, "then(Lbolts/Task;)Ljava/lang/Object;", this);
                } catch (Exception e) {
                    next.Complete(null, Error(e));
                    return;
                }
                next.Complete(value, null);
            };
            lock (gate)
                if (!completed) {
                    continuations.Add(run);
                    return next;
                }
            run();
            return next;
        }
    }

    [Java("bolts/AppLink")]
    internal sealed class JAppLink : JObject
    {
        public JObject SourceUrl, WebUrl;
        public JArrayList Targets;

        [Java("getSourceUrl()Landroid/net/Uri;")]
        JObject GetSourceUrl() => SourceUrl;

        [Java("getTargets()Ljava/util/List;")]
        JObject GetTargets() => Targets;

        [Java("getWebUrl()Landroid/net/Uri;")]
        JObject GetWebUrl() => WebUrl;
    }

    [Java("bolts/AppLink$Target")]
    internal sealed class JAppLinkTarget : JObject
    {
        public string PackageName, ClassName, AppName;
        public JObject Url;

        [Java("getPackageName()Ljava/lang/String;")]
        JObject GetPackageName() => JString.Of(PackageName);

        [Java("getClassName()Ljava/lang/String;")]
        JObject GetClassName() => JString.Of(ClassName);

        [Java("getUrl()Landroid/net/Uri;")]
        JObject GetUrl() => Url;

        [Java("getAppName()Ljava/lang/String;")]
        JObject GetAppName() => JString.Of(AppName);
    }

    /// <summary>
    /// Fetches the page asking for its App Links meta tags and reads them from the HTML; the Java
    /// class reads them with a script in a WebView, so tags a page's own scripts add are missed here.
    /// </summary>
    [Java("bolts/WebViewAppLinkResolver")]
    internal sealed class JWebViewAppLinkResolver : JObject, JAppLinkResolver
    {
        static readonly HttpClient http = new HttpClient();
        static readonly Regex meta = new Regex(@"<meta\b[^>]*>", RegexOptions.IgnoreCase);
        static readonly Regex attribute = new Regex(@"([\w:-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+))");

        JObject context;

        [Java("<init>(Landroid/content/Context;)V")]
        void Init(JObject context)
        {
            this.context = context;
        }

        [Java("getAppLinkFromUrlInBackground(Landroid/net/Uri;)Lbolts/Task;")]
        JObject GetAppLinkFromUrlInBackground(JObject url)
        {
            var task = new JTask();
            System.Threading.Tasks.Task.Run(async () => {
                JAppLink link;
                try {
                    var request = new HttpRequestMessage(HttpMethod.Get, url.Peer.ToString());
                    request.Headers.Add("Prefer-Html-Meta-Tags", "al");
                    using (var response = await http.SendAsync(request)) {
                        response.EnsureSuccessStatusCode();
                        link = Read(url, await response.Content.ReadAsStringAsync());
                    }
                } catch (Exception e) {
                    task.Complete(null, JTask.Error(e));
                    return;
                }
                task.Complete(link, null);
            });
            return task;
        }

        /// <summary>
        /// Each al:android:* list gives one field of the targets, paired by position; the web
        /// address is al:web:url, else the page itself, and none when should_fallback says no.
        /// </summary>
        static JAppLink Read(JObject source, string html)
        {
            var tags = new List<KeyValuePair<string, string>>();
            foreach (Match m in meta.Matches(html)) {
                string property = null, content = null;
                foreach (Match a in attribute.Matches(m.Value)) {
                    var value = WebUtility.HtmlDecode(a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value);
                    if (a.Groups[1].Value.Equals("property", StringComparison.OrdinalIgnoreCase))
                        property = value;
                    else if (a.Groups[1].Value.Equals("content", StringComparison.OrdinalIgnoreCase))
                        content = value;
                }
                if (property != null && property.StartsWith("al:", StringComparison.Ordinal))
                    tags.Add(new KeyValuePair<string, string>(property, content));
            }
            Func<string, List<string>> all = key => tags.Where(t => t.Key == key).Select(t => t.Value).ToList();
            Func<List<string>, int, string> at = (list, i) => i < list.Count ? list[i] : null;
            var packages = all("al:android:package");
            var classes = all("al:android:class");
            var urls = all("al:android:url");
            var names = all("al:android:app_name");
            var link = new JAppLink { SourceUrl = source, Targets = new JArrayList(), WebUrl = source };
            for (int i = 0; i < new[] { packages.Count, classes.Count, urls.Count, names.Count }.Max(); i++)
                link.Targets.Items.Add(new JAppLinkTarget { PackageName = at(packages, i), ClassName = at(classes, i), Url = Uri(at(urls, i)), AppName = at(names, i) });
            var web = all("al:web:url");
            if (web.Count > 0)
                link.WebUrl = Uri(web[0]);
            var fallback = all("al:web:should_fallback");
            if (fallback.Count > 0 && new[] { "no", "false", "0" }.Contains(fallback[0]?.ToLowerInvariant()))
                link.WebUrl = null;
            return link;
        }

        static JObject Uri(string value)
        {
            return value == null ? null : Jvm.Wrap(global::Android.Net.Uri.Parse(value));
        }
    }
}
