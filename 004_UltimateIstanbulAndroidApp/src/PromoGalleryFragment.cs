using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Pages through the active promotions of the selected language; the view is built once and
    /// the promotions are loaded on the first OnStart.
    /// </summary>
    public class PromoGalleryFragment : Fragment
    {
        List<Promotion> promotions;
        ViewPager pager;
        TextView noEntryText;
        View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.PromoViewPager, container, false);
                pager = view.FindViewById<ViewPager>(Resource.Id.pager);
                noEntryText = view.FindViewById<TextView>(Resource.Id.noEntryText);
            }
            return view;
        }

        public override async void OnStart()
        {
            base.OnStart();
            // Loaded once; a reattached tab keeps the pages it had.
            if (promotions == null)
                await RefreshPromotions();
        }

        async Task RefreshPromotions()
        {
            // Online the server's list is shown (and stored by the core); offline the stored one.
            if (StaticHelper.internetConnectivity)
                promotions = await UltIstManager.GetPromotionsFromServer();
            else
                promotions = await UltIstManager.GetItems<Promotion>();

            promotions = promotions.FindAll(p => p.IsActive && p.Language == UltIstManager.SelectedLanguage);
            if (promotions.Count <= 0)
            {
                noEntryText.Text = Util.GetUIText(UILanguageText.NO_ITEMS);
                noEntryText.Visibility = ViewStates.Visible;
            }
            else
                noEntryText.Visibility = ViewStates.Gone;

            // The adapter's page count is the list's own count, so every page has its promotion.
            pager.Adapter = new PromoPagerAdapter(promotions.Count, promotions, this.Activity);
        }
    }
}
