// Part of the device that stands in for the phone: the screen as text. It shows the top activity,
// its action bar (title, tabs), its options menu, each visible view that has an id or shows
// something (text, check state, image), the rows of lists and spinners as their adapters rendered
// them, the rows a view of a binding gives for itself (a map's markers), and an open dialog on top.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace Device
{
    internal static class Screen
    {
        internal static string Render(Phone phone)
        {
            var sb = new StringBuilder();
            var top = phone.Top;
            if (top == null)
                return "== no activity (the app is closed) ==\n";
            var activity = top.Activity;
            sb.Append("== ").Append(activity.GetType().Name).Append(" ==\n");
            var bar = activity.ActionBar;
            if (bar != null)
            {
                sb.Append("title: \"").Append(bar.Title).Append("\"\n");
                if (bar.NavigationMode == ActionBarNavigationMode.Tabs && bar.TabCount > 0)
                    sb.Append("tabs: ").Append(string.Join(" | ", bar.Tabs.Select((t, i) =>
                    {
                        var label = i + " " + string.Join(" ", Labels(t.CustomView));
                        return t == bar.Selected ? "[" + label + "]" : label;
                    }))).Append('\n');
            }
            if (top.Menu != null && top.Menu.Items.Count > 0)
                sb.Append("menu: ").Append(string.Join(" | ", top.Menu.Items.Select(i =>
                    phone.Package.Name("Id", i.ItemId) + " \"" + i.Title + "\"" + (i.ActionView != null ? " (" + i.ActionView.GetType().Name + ")" : "")))).Append('\n');
            foreach (var child in activity.Content.Children)
                View(phone, child, 0, sb);
            foreach (var dialog in phone.Dialogs.Where(d => d.Owner == activity))
            {
                sb.Append("-- dialog");
                if (!string.IsNullOrEmpty(dialog.Title))
                    sb.Append(" \"").Append(dialog.Title).Append('"');
                sb.Append(" --\n");
                if (dialog is AlertDialog alert && alert.Message != null)
                    sb.Append(Quote(alert.Message)).Append('\n');
                foreach (var child in dialog.Window.Children)
                    View(phone, child, 1, sb);
            }
            return sb.ToString();
        }

        static void View(Phone phone, View view, int depth, StringBuilder sb)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            var line = Describe(phone, view);
            if (line != null)
            {
                sb.Append(' ', depth * 2).Append(line).Append('\n');
                depth++;
            }
            var rows = view.GetType().GetMethod("Rows", System.Type.EmptyTypes);
            if (rows != null && typeof(IEnumerable<string>).IsAssignableFrom(rows.ReturnType))
                foreach (var row in (IEnumerable<string>)rows.Invoke(view, null))
                    sb.Append(' ', depth * 2).Append(row).Append('\n');
            if (view is AdapterView list)
            {
                for (int i = 0; i < list.Children.Count && !(view is AbsSpinner); i++)
                {
                    var row = list.Children[i];
                    if (row.Visibility == ViewStates.Visible)
                        sb.Append(' ', depth * 2).Append('[').Append(i).Append("] ").Append(Texts(phone, row)).Append('\n');
                }
                if (view is AbsSpinner spinner)
                    for (int i = 0; i < spinner.DropDownRows.Count; i++)
                        sb.Append(' ', depth * 2).Append(i == spinner.SelectedItemPosition ? "> " : "  ").Append('(').Append(i).Append(") ").Append(Texts(phone, spinner.DropDownRows[i])).Append('\n');
                return;
            }
            if (view is ViewGroup group)
                foreach (var child in group.Children.ToArray())
                    if (group.ShowsChild(child))
                        View(phone, child, depth, sb);
        }

        // "id Type details", or null for a view with no id that shows nothing of its own.
        static string Describe(Phone phone, View view)
        {
            var id = view.Id != 0 ? phone.Package.Name("Id", view.Id) : null;
            var details = Details(view);
            if (id == null && details == null && !(view is AdapterView) && !(view is Android.Webkit.WebView))
                return null;
            var sb = new StringBuilder();
            if (id != null)
                sb.Append(id).Append(' ');
            sb.Append(view.GetType().Name);
            if (details != null)
                sb.Append(' ').Append(details);
            if (view is Spinner spinner)
                sb.Append(" selected ").Append(spinner.SelectedItemPosition);
            else if (view is ExpandableListView expandable)
                sb.Append(" (").Append(expandable.RowCount).Append(" rows)");
            else if (view is AdapterView list)
                sb.Append(" (").Append(list.Count).Append(" rows)");
            return sb.ToString();
        }

        static string Details(View view)
        {
            switch (view)
            {
                case CompoundButton check:
                    return (check.Checked ? "[x]" : "[ ]") + (check.Text.Length > 0 ? " " + Quote(check.Text) : "");
                case EditText edit:
                    return edit.Text.Length == 0 && edit.Hint != null ? "hint " + Quote(edit.Hint) : Quote(edit.Text);
                case TextView text:
                    return text.Text.Length > 0 ? Quote(text.Text) : null;
                case ImageView image:
                    return image.Uri != null ? "(url " + image.Uri + ")" : Image(image.Drawable);
                case Android.Webkit.WebView web:
                    return web.Url != null ? "url: " + web.Url : null;
            }
            return null;
        }

        static string Image(Drawable drawable)
        {
            if (drawable == null)
                return null;
            if (drawable.ResourceName != null)
                return "(" + drawable.ResourceName + ")";
            if (drawable is BitmapDrawable bitmap && bitmap.Bitmap != null)
                return "(bitmap " + bitmap.Bitmap.Width + "x" + bitmap.Bitmap.Height + ")";
            return null;
        }

        // A row or a tab on one line: its visible views that have an id or show something.
        static string Texts(Phone phone, View view)
        {
            var parts = new List<string>();
            Collect(phone, view, parts);
            return string.Join("  ", parts);
        }

        static void Collect(Phone phone, View view, List<string> parts)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            var details = Details(view);
            if (details != null)
            {
                var id = view.Id != 0 ? phone.Package.Name("Id", view.Id) : null;
                parts.Add(id != null ? id + " " + details : details);
            }
            if (view is ViewGroup group)
                foreach (var child in group.Children)
                    if (group.ShowsChild(child))
                        Collect(phone, child, parts);
        }

        // The texts of a tab's view.
        static IEnumerable<string> Labels(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                yield break;
            if (view is TextView text && text.Text.Length > 0)
                yield return Quote(text.Text);
            if (view is ViewGroup group)
                foreach (var child in group.Children)
                    foreach (var label in Labels(child))
                        yield return label;
        }

        static string Quote(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"") + "\"";
        }
    }
}
