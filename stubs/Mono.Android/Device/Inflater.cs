// Part of the device that stands in for the phone: layout, menu and drawable inflation from the
// app's Resources/ XML files. Each element becomes the stand-in view of that name (framework names
// like TextView, full names for the app's and the libraries' own views), built with the element's
// attributes; "@+id/x" is the app's Resource.Id.x and "@string/x" a string of Resources/values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Device
{
    // The attributes of one layout element.
    internal sealed class Attrs : Java.Lang.Object, IAttributeSet
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly List<XAttribute> list;

        internal Attrs(XElement element)
        {
            list = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
        }

        public int AttributeCount
        {
            get { return list.Count; }
        }

        public string GetAttributeName(int index)
        {
            return list[index].Name.LocalName;
        }

        public string GetAttributeValue(int index)
        {
            return list[index].Value;
        }

        public string GetAttributeValue(string namespaceUri, string attribute)
        {
            var found = list.FirstOrDefault(a => a.Name.LocalName == attribute && a.Name.NamespaceName == (namespaceUri ?? ""));
            return found?.Value;
        }

        // An android: attribute.
        internal string Get(string name)
        {
            return GetAttributeValue(AndroidNs.NamespaceName, name);
        }

        // An attribute of any namespace.
        internal string GetAny(string name)
        {
            return list.FirstOrDefault(a => a.Name.LocalName == name)?.Value;
        }

        internal int GetId(string name)
        {
            return ResolveId(Get(name));
        }

        internal static int ResolveId(string value)
        {
            if (value == null)
                return 0;
            if (value.StartsWith("@android:id/"))
            {
                var android = AndroidIds.Names.FirstOrDefault(n => n.Value == value.Substring(12));
                return android.Key;
            }
            int slash = value.IndexOf('/');
            if (!value.StartsWith("@") || slash < 0)
                return 0;
            var name = value.Substring(slash + 1);
            int id = Phone.Current.Package.Id("Id", name);
            if (id == 0)
                Phone.Log("W/LayoutInflater: no Resource.Id." + name + " for " + value);
            return id;
        }

        // Literal text, or a string resource.
        internal string GetText(string name)
        {
            var value = Get(name);
            if (value == null)
                return null;
            if (value.StartsWith("@string/"))
                return Phone.Current.Package.GetString(value.Substring(8)) ?? "";
            return Unescape(value);
        }

        // Android's escapes in resource text: \n, \t, \', \", \\ and \uXXXX; a text in double
        // quotes is taken as it is.
        internal static string Unescape(string value)
        {
            // Unlike Android's resource compiler, runs of spaces in unquoted text are kept rather
            // than collapsed to one, and quotes are dropped only when they enclose the whole text.
            value = value.Trim();
            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                value = value.Substring(1, value.Length - 2);
            var sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c != '\\' || i + 1 == value.Length)
                {
                    sb.Append(c);
                    continue;
                }
                char next = value[++i];
                switch (next)
                {
                    case 'n': sb.Append('\n'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        if (i + 4 < value.Length)
                        {
                            sb.Append((char)Convert.ToInt32(value.Substring(i + 1, 4), 16));
                            i += 4;
                        }
                        break;
                    default: sb.Append(next); break;
                }
            }
            return sb.ToString();
        }
    }

    internal static class Inflater
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var package = Phone.Current.Package;
            var name = package.Name("Layout", resource);
            var file = package.ResourceFile("layout", name);
            if (file == null)
                throw new Resources.NotFoundException("Resource ID #0x" + resource.ToString("x") + " (layout " + name + ")");
            var element = XDocument.Load(file).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(context, element, root);
                return root;
            }
            var view = Create(context, element);
            if (root == null)
                return view;
            var layoutParams = ParamsFor(root, new Attrs(element));
            if (attachToRoot)
            {
                root.AddView(view, layoutParams);
                return root;
            }
            view.LayoutParameters = layoutParams;
            return view;
        }

        static View Create(Context context, XElement element)
        {
            var name = element.Name.LocalName;
            if (name == "include")
                return Include(context, element);
            var attrs = new Attrs(element);
            var type = ResolveType(name);
            if (type == null)
                throw new InflateException("Binary XML file: Error inflating class " + name);
            View view;
            // Android needs the (Context, IAttributeSet) constructor and wraps a constructor's
            // failure in an InflateException; this stub falls back to a (Context) constructor and
            // rethrows the inner exception unwrapped.
            try
            {
                var full = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
                view = full != null
                    ? (View)full.Invoke(new object[] { context, attrs })
                    : (View)type.GetConstructor(new[] { typeof(Context) }).Invoke(new object[] { context });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (view is ViewGroup group)
                AddChildren(context, element, group);
            view.FinishInflate();
            return view;
        }

        static void AddChildren(Context context, XElement element, ViewGroup group)
        {
            foreach (var childElement in element.Elements())
            {
                // Android gives the parent focus for a <requestFocus/> tag; this stub skips the
                // tag.
                if (childElement.Name.LocalName == "requestFocus")
                    continue;
                var child = Create(context, childElement);
                if (child == group)
                    continue;
                group.AddView(child, ParamsFor(group, new Attrs(childElement)));
            }
        }

        // <include layout="@layout/x" />, with the include's own id and visibility.
        static View Include(Context context, XElement element)
        {
            var package = Phone.Current.Package;
            var layout = (string)element.Attribute("layout");
            var file = package.ResourceFile("layout", layout?.Substring(layout.IndexOf('/') + 1));
            if (file == null)
                throw new InflateException("You must specify a valid layout reference: " + layout);
            // A merge root in the included file throws here, since merge resolves to no view type;
            // Android adds the merge's children to the including parent instead.
            var view = Create(context, XDocument.Load(file).Root);
            var attrs = new Attrs(element);
            int id = attrs.GetId("id");
            if (id != 0)
                view.Id = id;
            var visibility = attrs.Get("visibility");
            if (visibility == "gone") view.Visibility = ViewStates.Gone;
            if (visibility == "invisible") view.Visibility = ViewStates.Invisible;
            return view;
        }

        /// <summary>
        /// Android builds the parent's own LayoutParams from every layout_ attribute; this stub
        /// sets only width and height, so margins, gravity and weight stay at their defaults.
        /// </summary>
        static ViewGroup.LayoutParams ParamsFor(ViewGroup group, Attrs attrs)
        {
            var p = group.GenerateDefaultLayoutParamsInternal();
            p.Width = Dimension(attrs.Get("layout_width"), p.Width);
            p.Height = Dimension(attrs.Get("layout_height"), p.Height);
            return p;
        }

        static int Dimension(string value, int fallback)
        {
            if (value == null)
                return fallback;
            if (value == "match_parent" || value == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            if (value == "wrap_content")
                return ViewGroup.LayoutParams.WrapContent;
            var digits = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            double number;
            return double.TryParse(digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number) ? (int)number : fallback;
        }

        // "TextView" is a framework view (android.widget, android.webkit, android.view); a dotted
        // name is a .NET type (any case of its namespace) or a Java name given by [Register].
        internal static Type ResolveType(string name)
        {
            lock (types)
            {
                Type type;
                if (types.TryGetValue(name, out type))
                    return type;
                // Android's phone inflater also tries android.app. before android.view., and its
                // class lookup is exact, where the dotted-name match here ignores case.
                if (!name.Contains("."))
                {
                    var framework = typeof(View).Assembly;
                    type = framework.GetType("Android.Widget." + name) ?? framework.GetType("Android.Webkit." + name) ?? framework.GetType("Android.Views." + name);
                }
                else
                {
                    var javaName = name.Replace('.', '/');
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (assembly.IsDynamic)
                            continue;
                        Type[] all;
                        try { all = assembly.GetTypes(); }
                        catch (ReflectionTypeLoadException e) { all = e.Types.Where(t => t != null).ToArray(); }
                        type = all.FirstOrDefault(t => typeof(View).IsAssignableFrom(t)
                            && (string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase)
                                || t.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false)?.Name == javaName));
                        if (type != null)
                            break;
                    }
                }
                types[name] = type;
                return type;
            }
        }

        internal static void InflateMenu(Context context, int menuRes, Menu menu)
        {
            var package = Phone.Current.Package;
            var name = package.Name("Menu", menuRes);
            var file = package.ResourceFile("menu", name);
            if (file == null)
                throw new Resources.NotFoundException("Resource ID #0x" + menuRes.ToString("x") + " (menu " + name + ")");
            // Descendants flattens groups and submenus into one list, and only id, title and
            // actionViewClass are read; Android builds submenus and also applies icon, visibility
            // and showAsAction.
            foreach (var element in XDocument.Load(file).Root.Descendants("item"))
            {
                var attrs = new Attrs(element);
                var item = new MenuItem { ItemId = attrs.GetId("id"), Title = attrs.GetText("title") ?? "" };
                var actionViewClass = attrs.GetAny("actionViewClass");
                if (actionViewClass != null)
                {
                    var type = ResolveType(actionViewClass.StartsWith("android.") ? actionViewClass.Substring(actionViewClass.LastIndexOf('.') + 1) : actionViewClass);
                    if (type != null)
                        item.ActionView = (View)type.GetConstructor(new[] { typeof(Context) }).Invoke(new object[] { context });
                }
                menu.Items.Add(item);
            }
        }
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public IMenuItem FindItem(int id)
        {
            return Items.FirstOrDefault(i => i.ItemId == id);
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public View ActionView { get; set; }
        internal string Title;
    }

    // Drawable resources: an image file gives a bitmap drawable, a <selector>, <layer-list> or
    // <shape> file its kind of drawable; a name without a file is a blank drawable.
    internal static class Drawables
    {
        internal static Drawable Load(int id)
        {
            var name = Phone.Current.Package.Name("Drawable", id);
            return Load(name ?? "#0x" + id.ToString("x"));
        }

        internal static Drawable Load(string name)
        {
            var file = Phone.Current.Package.ResourceFile("drawable", name);
            Drawable drawable;
            // A name with no file gives a blank drawable here; Android throws
            // Resources.NotFoundException.
            if (file == null)
                drawable = new Drawable();
            else if (file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                drawable = FromXml(XDocument.Load(file).Root);
            else
            {
                var bitmap = BitmapFactory.Decode(File.ReadAllBytes(file), null);
                drawable = bitmap != null ? new BitmapDrawable(null, bitmap) : new Drawable();
            }
            drawable.ResourceName = name;
            return drawable;
        }

        static Drawable FromXml(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "selector":
                    var states = new StateListDrawable();
                    foreach (var item in element.Elements("item"))
                    {
                        var required = new Dictionary<string, bool>();
                        foreach (var a in item.Attributes().Where(a => a.Name.Namespace == Attrs.AndroidNs && a.Name.LocalName.StartsWith("state_")))
                            required[a.Name.LocalName] = a.Value == "true";
                        states.Items.Add(new KeyValuePair<Dictionary<string, bool>, Drawable>(required, ItemDrawable(item)));
                    }
                    return states;
                case "layer-list":
                    var layers = new LayerDrawable();
                    foreach (var item in element.Elements("item"))
                        layers.Layers.Add(ItemDrawable(item));
                    return layers;
                case "shape":
                    // Only the solid colour is read; unlike Android, stroke, corners and gradient
                    // are ignored.
                    var shape = new GradientDrawable();
                    var color = (string)element.Elements().FirstOrDefault(e => e.Name.LocalName == "solid")?.Attribute(Attrs.AndroidNs + "color");
                    if (color != null && color.StartsWith("#"))
                        shape.Argb = Color.ParseColor(color.Length <= 5 ? "#" + string.Concat(color.Substring(1).Select(c => new string(c, 2))) : color).ToArgb();
                    return shape;
                default:
                    return new Drawable();
            }
        }

        static Drawable ItemDrawable(XElement item)
        {
            var reference = (string)item.Attribute(Attrs.AndroidNs + "drawable");
            if (reference != null && reference.StartsWith("@drawable/"))
                return Load(reference.Substring(10));
            var inline = item.Elements().FirstOrDefault();
            return inline != null ? FromXml(inline) : new Drawable();
        }
    }
}

namespace Android.Views
{
    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message)
            : base(message)
        {
        }
    }
}
