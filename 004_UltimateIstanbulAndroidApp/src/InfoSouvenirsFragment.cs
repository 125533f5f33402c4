/*
 * Shows ten souvenir entries using the same expandable list layout and adapter as the culture
 * page. The view and entries are built once, on the first OnCreateView, and reused when the
 * fragment is reattached. Texts are read in the language current at that moment. Because the
 * fragment has no language handler, new texts appear only after the activity removes it and a new
 * instance is created. Each start sets a new adapter over the list, and each stop clears it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{	
	public class InfoSouvenirsFragment : Fragment
	{
		ExpandableListView souvenirExpandableListview;
		/// <summary>
		/// Cached after the first inflate, so a reattach returns it and the entries are not added
		/// again.
		/// </summary>
		View view;
		public List<ExpandableData> souvenirData = new List<ExpandableData>();
		public InfoSouvenirsFragment()
		{

		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (view == null) {
				view = inflater.Inflate (Resource.Layout.InfoListview, container, false);
				souvenirExpandableListview = (ExpandableListView)view.FindViewById (Resource.Id.infoListview);

				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_turkishDelight), 
						ImageName= "souvenir_TurkishDelight.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_Turkish_Delight).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_evilEyes), 
						ImageName= "souvenir_EvilEyes.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_EvilEyes).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_hookah), 
						ImageName= "souvenir_Hookah.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_Hookah).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_tavla), 
						ImageName= "souvenir_Tavla.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_TavlaSet).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_iznik), 
						ImageName= "souvenir_Pottery.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_İznikStylePottery).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_carpet), 
						ImageName= "souvenir_Carpet.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_TurkishCarpets).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_tea), 
						ImageName= "souvenir_Tea.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_Tea).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_coffeePot), 
						ImageName= "souvenir_CoffeeSet.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_TurkishCoffeePot).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_fez), 
						ImageName= "souvenir_Fes.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_Fez).Trim(),
					});
				souvenirData.Add(new ExpandableData () 
					{ 
						Title = Util.GetUIText(UILanguageText.GiftVC_pismaniye), 
						ImageName= "souvenir_Pismaniye.jpg",
						Description= Util.GetUIText(UILanguageText.Gift_Pişmaniye).Trim(),
					});
			}
			return view;
		}

		public override void OnStart()
		{
			base.OnStart();
			// A new adapter on every start, so its image cache starts empty and the images are
			// decoded again.
			souvenirExpandableListview.SetAdapter(new ExpandableListViewAdapter (base.Activity, souvenirData));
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
			// Clearing on stop drops the list's reference to the adapter and its cached bitmaps.
			souvenirExpandableListview.SetAdapter((ExpandableListViewAdapter)null);
		}
	}
}
