using Android.App;
using Android.Content;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Creating one shows a modal alert with a single button that closes it.
    /// </summary>
    public class AlertView
    {
        public AlertView(Context context, string title, string message, string buttonText)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(context);
            builder.SetTitle(title);
            builder.SetMessage(message);
            builder.SetPositiveButton(buttonText, (sender, e) => { });
            builder.Show();
        }
    }
}
