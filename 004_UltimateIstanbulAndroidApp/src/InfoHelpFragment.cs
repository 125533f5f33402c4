/*
 * Builds the help screen as an expandable list of six sections, one of which is a currency
 * exchange summary built from a list of Currency entries. OnCreateView inflates and caches the
 * view once. Each OnStart rebuilds helpData and attaches a new adapter, and OnStop detaches it.
 * The currency list is fetched only once per fragment instance. When online, it tries the server
 * first and falls back to locally stored items with an alert. When offline, it reads only the
 * stored items.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;
using Android.Content;


namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Fragment whose sections are rebuilt on every start so their texts follow Util.GetUIText at
    /// that moment.
    /// </summary>
    public class InfoHelpFragment:Fragment
    {
        /// <summary>
        /// List view that receives a new adapter in OnStart and loses it in OnStop.
        /// </summary>
        ExpandableListView helpExpandableListview;
        View view;
        ProgressBar pBar;
        /// <summary>
        /// Section data handed to the adapter; it is cleared and refilled on each OnStart.
        /// </summary>
        public List< ExpandableData> helpData = new List<ExpandableData>();
        /// <summary>
        /// Cached between starts, so the server or store is queried only while this is still null.
        /// </summary>
        List<Currency> currencies;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view is inflated once and reused on later calls. Because of this, the progress
            // bar is set visible only on the first inflate.
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.info_help, container, false);
                helpExpandableListview = view.FindViewById<ExpandableListView>(Resource.Id.help_expandableListView);

                pBar = view.FindViewById<ProgressBar>(Resource.Id.infoHelpProgBar);
                pBar.Visibility = ViewStates.Visible;
            }
            return view;
        }

        /// <summary>
        /// async void, so the lifecycle does not wait for it; the sections and adapter appear only
        /// after the currency load finishes.
        /// </summary>
        public override async void OnStart()
        {
            base.OnStart();



            string guideData = "";
            string hotelData = "";

            if (StaticHelper.internetConnectivity)
            {
                if (currencies == null)
                {
                    try
                    {
                        // A thrown exception is logged and leaves currencies null, which sends
                        // control to the stored-data fallback below.
                        currencies = await UltIstManager.GetCurrenciesFromServer();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Error retrieving exchange rate: " + ex.Message);
                    }
                    if (currencies == null)
                    {
                        // The stored list is used when the server call failed or returned null,
                        // and the alert is built to say the rates may not be current.
                        currencies = await UltIstManager.GetItems<Currency>();
                        new AlertView(Activity, Util.GetUIText(UILanguageText.RateUpdate), Util.GetUIText(UILanguageText.CurrencyAlert), Util.GetOKText());
                    }
                }
            }
            else
            {
                if (currencies == null)
                    currencies = await UltIstManager.GetItems<Currency>();
            }

            // The list mixes rate entries with one marker entry whose CurrencyCode starts with
            // "DATE" and carries the date after a semicolon.
            if (currencies.Count > 0)
            {
                string prefix = Util.GetUIText(UILanguageText.ExchangeDataPrefix);
                // Example: a marker code "DATE;X" splits into ["DATE", "X"], so dateString becomes
                // "X".
                string[] codeSegments = currencies.Find(c => c.CurrencyCode.StartsWith("DATE")).CurrencyCode.Split(';');
                string dateString = codeSegments[1];

                // Each rate entry adds a line such as "1 EUR:\t" plus its BuyingPrice plus " TL"
                // and a newline; inserting at Length appends.
                foreach (var currency in currencies)
                    if (!currency.CurrencyCode.StartsWith("DATE"))
                        guideData = guideData.Insert(guideData.Length, "1 " + currency.CurrencyCode + ":\t" + currency.BuyingPrice + " TL\n");
                // The prefix and the marker's date follow the rate lines after a blank line.
                guideData = guideData.Insert(guideData.Length, "\n" + prefix + " " + dateString);
            }
            else
                guideData = Util.GetUIText(UILanguageText.NoExchangeData);

            // Hidden only after the currency text is ready, so it stays visible during the network
            // or store wait.
            pBar.Visibility = ViewStates.Gone;


            // Clearing first keeps repeated starts from duplicating the six sections.
            helpData.Clear();
            helpData.Add(new ExpandableData
            {
                Title = Util.GetUIText(UILanguageText.HelpVC_TouristVisa),
                ImageName = "help_evisa.jpg",
                Description = Util.GetUIText(UILanguageText.Help_TouristVisa)
            });
            helpData.Add(new ExpandableData
            {
                Title = Util.GetUIText(UILanguageText.HelpVC_travel),
                ImageName = "help_Trans.jpg",
                Description = Util.GetUIText(UILanguageText.Help_Travel)
            });

            helpData.Add(new ExpandableData
            {
                Title = Util.GetUIText(UILanguageText.HelpVC_numbers),
                ImageName = "help_Phones.jpg",
                Description = hotelData + Util.GetUIText(UILanguageText.Help_EmergencyPhones)
            });
            helpData.Add(new ExpandableData
            {
                Title = Util.GetUIText(UILanguageText.HelpVC_phrases),
                ImageName = "help_Phrases.jpg",
                Description = Util.GetUIText(UILanguageText.Help_Phares)
            });
            // The exchange section is fifth, and its body is the guideData text built above.
            helpData.Add(new ExpandableData
            {
                Title = Util.GetUIText(UILanguageText.HelpVC_currencies),
                ImageName = "help_Exchange.jpg",
                Description = guideData
            });
            // Only this section sets InsideImage.
            helpData.Add(new ExpandableData
            {
                Title = Util.GetUIText(UILanguageText.HelpVC_aboutUs),
                ImageName = "help_AboutUs.jpg",
                Description = Util.GetUIText(UILanguageText.Help_AboutUs) +
                "",
                InsideImage = "hologram_logo.png"
            });



            // C# NATIVE EXPANDABLE LIST 
            helpExpandableListview.SetAdapter(new ExpandableListViewAdapter(Activity, helpData));
        }
        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Detaching here pairs with the new adapter set in the next OnStart.
            helpExpandableListview.SetAdapter(null as IExpandableListAdapter);
        }
    }
}
