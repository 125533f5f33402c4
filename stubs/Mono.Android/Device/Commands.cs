// Part of the device that stands in for the phone: the console's commands, each run on the UI
// thread. A view is named by its id (android:id="@+id/name"); when several views share the id the
// first visible one is meant, or the N-th with "tap ID N".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Device
{
    internal static class Commands
    {
        // Words split at spaces; "a b" or key="a b" keeps its spaces.
        internal static List<string> Split(string line)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in line.Trim())
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (c == ' ' && !quoted)
                {
                    if (any)
                        words.Add(word.ToString());
                    word.Clear();
                    any = false;
                }
                else
                {
                    word.Append(c);
                    any = true;
                }
            }
            if (any)
                words.Add(word.ToString());
            return words;
        }

        // Returns a message when the command cannot be done.
        internal static string Execute(Phone phone, List<string> words)
        {
            var top = phone.Top;
            switch (words[0])
            {
                case "back":
                    phone.Back();
                    return null;
                case "net":
                    if (words.Count != 2 || (words[1] != "on" && words[1] != "off"))
                        return "usage: net on|off";
                    phone.SetOnline(words[1] == "on");
                    return null;
                case "broadcast":
                    if (words.Count < 2)
                        return "usage: broadcast ACTION key=value ...";
                    var intent = new Intent(words[1]);
                    foreach (var pair in words.Skip(2))
                    {
                        int eq = pair.IndexOf('=');
                        if (eq < 0)
                            return "not key=value: " + pair;
                        intent.PutExtra(pair.Substring(0, eq), pair.Substring(eq + 1));
                    }
                    phone.Broadcast(intent);
                    return null;
            }
            if (top == null)
                return "no activity is open";
            bool dialogOpen = phone.Dialogs.Any(d => d.Owner == top.Activity);
            switch (words[0])
            {
                case "pull":
                    if (words.Count != 2)
                        return "usage: pull ID";
                    var pulled = Find(phone, top, words[1], 0);
                    var pull = pulled?.GetType().GetMethod("Pull", System.Type.EmptyTypes);
                    if (pull == null)
                        return pulled == null ? "no visible view " + words[1] : words[1] + " cannot be pulled";
                    pull.Invoke(pulled, null);
                    return null;
                case "tap":
                    return Tap(phone, top, words);
                case "type":
                    return Type(phone, top, words);
                case "pick":
                    return Pick(phone, top, words);
                case "tab":
                    int tab;
                    var bar = top.Activity.ActionBar;
                    if (words.Count != 2 || !int.TryParse(words[1], out tab))
                        return "usage: tab N";
                    if (dialogOpen)
                        return "a dialog is open";
                    if (bar == null || tab < 0 || tab >= bar.TabCount)
                        return "no tab " + words[1];
                    bar.GetTabAt(tab).Select();
                    return null;
                case "menu":
                    if (words.Count != 2)
                        return "usage: menu ID";
                    if (dialogOpen)
                        return "a dialog is open";
                    var item = top.Menu?.Items.FirstOrDefault(i => phone.Package.Name("Id", i.ItemId) == words[1]);
                    if (item == null)
                        return "no menu item " + words[1];
                    phone.SelectMenuItem(top.Activity, item);
                    return null;
            }
            return "unknown command " + words[0] + " (show, tap, type, pick, pull, tab, menu, back, net, broadcast, quit)";
        }

        // A touch reaches the view, or the nearest one above it that takes clicks; a row of a list
        // is an item click.
        static string Tap(Phone phone, ActivityRecord top, List<string> words)
        {
            int index = 0;
            if (words.Count < 2 || words.Count > 3 || (words.Count == 3 && !int.TryParse(words[2], out index)))
                return "usage: tap ID [N]";
            var view = Find(phone, top, words[1], index);
            if (view == null)
                return "no visible view " + words[1] + (index > 0 ? " " + index : "");
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.Clickable)
                {
                    v.PerformClick();
                    return null;
                }
                if (v.Parent is AdapterView list)
                {
                    int position = list.Children.IndexOf(v);
                    list.PerformItemClick(v, position);
                    return null;
                }
            }
            return words[1] + " does not take clicks";
        }

        static string Type(Phone phone, ActivityRecord top, List<string> words)
        {
            if (words.Count < 2)
                return "usage: type ID TEXT";
            var text = string.Join(" ", words.Skip(2));
            var view = Find(phone, top, words[1], 0)
                ?? top.Menu?.Items.FirstOrDefault(i => phone.Package.Name("Id", i.ItemId) == words[1])?.ActionView;
            if (view is SearchView search)
                search.SetQuery(text, true);
            else if (view is EditText edit)
                edit.Text = text;
            else
                return view == null ? "no visible view " + words[1] : words[1] + " is not a text field";
            return null;
        }

        static string Pick(Phone phone, ActivityRecord top, List<string> words)
        {
            int n;
            if (words.Count != 3 || !int.TryParse(words[2], out n))
                return "usage: pick ID N";
            var view = Find(phone, top, words[1], 0);
            if (view == null)
                return "no visible view " + words[1];
            if (view is AbsSpinner spinner)
            {
                if (n < 0 || n >= spinner.Count)
                    return words[1] + " has no row " + n;
                spinner.SetSelection(n);
                return null;
            }
            if (view is ListView list)
            {
                var row = list.GetChildAt(n);
                if (row == null)
                    return words[1] + " has no row " + n;
                list.PerformItemClick(row, n);
                return null;
            }
            var pickRow = view.GetType().GetMethod("PickRow", new[] { typeof(int) });
            if (pickRow != null)
                return (bool)pickRow.Invoke(view, new object[] { n }) ? null : words[1] + " has no row " + n;
            var pager = view.GetType().GetProperty("CurrentItem");
            if (pager != null && pager.PropertyType == typeof(int) && pager.CanWrite)
            {
                pager.SetValue(view, n);
                return null;
            }
            return words[1] + " is not a list, spinner, pager or map";
        }

        // The index-th visible view with that id name: in the open dialog if there is one,
        // otherwise in the activity's content.
        internal static View Find(Phone phone, ActivityRecord top, string idName, int index)
        {
            var dialog = phone.Dialogs.LastOrDefault(d => d.Owner == top.Activity);
            View root = dialog != null ? dialog.Window : top.Activity.Content;
            var found = new List<View>();
            Collect(phone, root, idName, found);
            return index < found.Count ? found[index] : null;
        }

        static void Collect(Phone phone, View view, string idName, List<View> found)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            if (view.Id != 0 && phone.Package.Name("Id", view.Id) == idName)
                found.Add(view);
            if (view is ViewGroup group)
                foreach (var child in group.Children.ToArray())
                    if (group.ShowsChild(child))
                        Collect(phone, child, idName, found);
        }
    }
}
