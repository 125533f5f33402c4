// Stand-in for Mono.Android's Android.App.Dialog and AlertDialog. A shown dialog sits on top of
// its activity's screen until dismissed; its buttons (ids button1, button2, button3 as on the
// phone) run their handler and close it; back cancels a cancelable dialog.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        internal readonly Context Owner;
        internal readonly FrameLayout Window;
        internal bool Cancelable = true;
        internal string Title;

        internal Dialog(Context context)
        {
            Owner = context;
            Window = new FrameLayout(context);
        }

        internal bool IsShowing;

        public void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            Device.Phone.Current.ShowDialog(this);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Device.Phone.Current.DismissDialog(this);
        }

        internal void Cancel()
        {
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal View CustomView;
        internal readonly Button[] Buttons = new Button[3];

        internal AlertDialog(Context context)
            : base(context)
        {
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message;
            View view;
            bool cancelable = true;
            readonly string[] buttonTexts = new string[3];
            readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[3];

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                this.view = view;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                this.cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(0, text, handler);
            }

            Builder SetButton(int index, string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttonTexts[index] = text;
                handlers[index] = handler;
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context) { Title = title, Message = message, Cancelable = cancelable, CustomView = view };
                // When the view already has a parent it is taken out of it first; on Android
                // adding a view that has a parent throws IllegalStateException instead.
                if (view != null)
                {
                    (view.Parent as ViewGroup)?.RemoveView(view);
                    dialog.Window.AddView(view);
                }
                for (int i = 0; i < 3; i++)
                {
                    if (buttonTexts[i] == null)
                        continue;
                    var handler = handlers[i];
                    int which = -1 - i;         // DialogButtonType: Positive -1, Negative -2, Neutral -3
                    var button = new Button(context) { Id = Device.AndroidIds.Button1 + i, Text = buttonTexts[i] };
                    button.Click += (sender, e) =>
                    {
                        handler?.Invoke(dialog, new DialogClickEventArgs(which));
                        dialog.Dismiss();
                    };
                    dialog.Buttons[i] = button;
                    dialog.Window.AddView(button);
                }
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
