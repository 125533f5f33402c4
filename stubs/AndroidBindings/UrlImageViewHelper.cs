// Stand-in for Koush's UrlImageViewHelper (images loaded from a URL into an ImageView): the image
// view is given the address; nothing is downloaded and no image is drawn.
using Android.Widget;

namespace Koush
{
    public static class UrlImageViewHelper
    {
        public static void SetUrlDrawable(ImageView imageView, string url)
        {
            imageView.SetImageURI(global::Android.Net.Uri.Parse(url));
        }
    }
}
