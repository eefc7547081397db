/*
 * Builds a three-tab screen inside a TabActivity, with each tab hosting one of three nested
 * activities whose views are built in code rather than from layout files. The first nested
 * activity offers a plain-text share chooser. The second opens a store collection URI. The third
 * shows contact text, a clickable link and a rate button. The second and third try the store app
 * first and fall back to a web page when that launch throws, and each nested view slides in using
 * the same animation resource.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;

namespace AzmonEstekhdami_teltavan.com 
{
	[Activity (Label = "Tab Layout", Theme="@android:style/Theme.NoTitleBar")]
	public class TabLayoutScreen : TabActivity 
	{	
		
		/// <summary>
		/// Tabs are added in order, so they get indices 0, 1 and 2, and the TabActivity hosts each
		/// intent's activity inside the tab content area.
		/// </summary>
		protected override void OnCreate (Bundle bundle) 
		{
			base.OnCreate (bundle);
			// Layout1 must hold a TabHost with the platform tabhost id, because TabActivity looks
			// it up once content is set and throws if it is missing.
			this.SetContentView (Resource.Layout.Layout1);

			TabHost.TabSpec spec;  // Resusable TabSpec for each tab

			Intent intent = new Intent(this, typeof(ArtistsActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			// The tag passed to NewTabSpec names the tab for lookups such as CurrentTabTag, and
			// the three tags here all differ.
			spec = TabHost.NewTabSpec ("artists");
			// SetIndicator supplies the tab's label and icon, and the drawable is read from
			// resources while the tab is created.
			spec.SetIndicator ("اشتراک گذاری", Resources.GetDrawable (Resource.Drawable.ic_menu_share));
			spec.SetContent(intent);
			TabHost.AddTab (spec);

			intent = new Intent(this, typeof(AlbumsActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			spec = TabHost.NewTabSpec ("albums");
			spec.SetIndicator ("سایر برنامه ها", this.Resources.GetDrawable (Resource.Drawable.icon_gears));
			spec.SetContent(intent);
			TabHost.AddTab (spec);

			intent = new Intent(this, typeof(SongsActivity));
			intent.AddFlags(ActivityFlags.NewTask);
			spec = TabHost.NewTabSpec ("songs");
			spec.SetIndicator ("درباره ما", this.Resources.GetDrawable (Resource.Drawable.icon));
			spec.SetContent(intent);
			TabHost.AddTab (spec);

			// tab layout changer
			TabHost.CurrentTab = (2);
		}




		/// <summary>
		/// Nested activity hosted by the first tab; it builds a text label and a share button in
		/// code.
		/// </summary>
		[Activity]
		public class ArtistsActivity : Android.App.Activity
		{
			protected override void OnCreate(Bundle savedInstanceState)
			{
				base.OnCreate(savedInstanceState);

				LinearLayout layout = new LinearLayout(this);
				TextView textinside = new TextView(this);
				Button btnShare = new Button(this);
				textinside.Text = "معرفی آزمون مجازی استخدامی به دوستان خود: \r\n ";
				btnShare.Text = "اشتراک گذاری ";
				// #FFFFFFFF is ARGB notation for fully opaque white.
				textinside.SetTextColor(Color.ParseColor("#FFFFFFFF"));
				Drawable goldBackground = this.Resources.GetDrawable(Resource.Drawable.Button_Gold);
				btnShare.SetBackgroundDrawable(goldBackground);
				btnShare.Click += btnShare_Click;

				layout.AddView(textinside);
				layout.AddView(btnShare);
				// Vertical orientation stacks the children in AddView order; setting it after
				// adding them works because layout runs later.
				layout.Orientation = Orientation.Vertical;

				SetContentView(layout);

				//animation
				Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.AnimationRight);
				// The animation starts on the root layout right after it becomes the content view.
				layout.StartAnimation(animation);

			}

			/// <summary>
			/// Sends plain text through ACTION_SEND wrapped in a chooser, so the user picks the
			/// target app; any exception from building or starting it is caught and ignored, and
			/// the screen stays as it is.
			/// </summary>
			private void btnShare_Click(object sender, EventArgs e)
			{
				try
				{
					Intent intent = new Intent(Android.Content.Intent.ActionSend);
					intent.SetType("text/plain");
					string TheMessage = "نرم افزار آزمون مجازی استخدامی شامل دروس عمومی: 1- زبان و ادبیات فارسی 2- معارف اسلامی 3- زبان انگلیسی عمومی 4- اطلاعات عمومی و مسائل روز 5- ریاضی و آمار مقدماتی 6- هوش و 7- فناوری اطلاعات. با بیش از ده هزار سوال. دریافت رایگان از کافه بازار: \r\n  https://cafebazaar.ir/developer/teltavan ";
					intent.PutExtra(Android.Content.Intent.ExtraText, TheMessage);
					StartActivity(Intent.CreateChooser(intent, "اشتراک گذاری با:"));
				}
				catch (Exception ex)
				{
				}

			}
		}

		/// <summary>
		/// Nested activity for the second tab; it follows the same layout pattern as
		/// ArtistsActivity with its own button handler.
		/// </summary>
		[Activity]
		public class AlbumsActivity : Android.App.Activity
		{
			protected override void OnCreate(Bundle savedInstanceState)
			{
				base.OnCreate(savedInstanceState);

				LinearLayout layout = new LinearLayout(this);
				TextView textinside = new TextView(this);
				Button btnOtherApps = new Button(this);
				textinside.Text = "از سایر برنامه های ما دیدن فرمایید: \r\n ";
				btnOtherApps.Text = "سایر برنامه ها ";
				textinside.SetTextColor(Color.ParseColor("#FFFFFFFF"));
				Drawable goldBackground = this.Resources.GetDrawable(Resource.Drawable.Button_Gold);
				btnOtherApps.SetBackgroundDrawable(goldBackground);
				btnOtherApps.Click += btnOtherApps_Click;

				layout.AddView(textinside);
				layout.AddView(btnOtherApps);
				layout.Orientation = Orientation.Vertical;

				SetContentView(layout);

				//animation
				Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.AnimationRight);
				layout.StartAnimation(animation);



			}



			/// <summary>
			/// Opens a store URI with SetPackage pinning the store package; if that package is
			/// absent, StartActivity throws and the catch opens a web page instead.
			/// </summary>
			private void btnOtherApps_Click(object sender, EventArgs e)
			{
				try
				{
					Intent intent = new Intent(Android.Content.Intent.ActionView);
					intent.SetData(Android.Net.Uri.Parse("bazaar://collection?slug=by_author&aid=teltavan"));
					intent.SetPackage("com.farsitel.bazaar");
					StartActivity(intent);

				}
				catch (Exception ex)
				{
					Intent intentWeb = new Intent(Android.Content.Intent.ActionView);
					intentWeb.SetData(Android.Net.Uri.Parse("https://cafebazaar.ir/developer/teltavan"));
					// NewTask is required here because the fallback starts from the application
					// context, which is not an Activity.
					intentWeb.AddFlags(ActivityFlags.NewTask);
					Android.App.Application.Context.StartActivity(intentWeb);
				}

			}
		}

		/// <summary>
		/// Third tab's activity: a text block, an HTML link, an empty TextView and a rate button,
		/// stacked vertically.
		/// </summary>
		[Activity]
		public class SongsActivity : Android.App.Activity
		{
			protected override void OnCreate(Bundle savedInstanceState)
			{
				base.OnCreate(savedInstanceState);

				LinearLayout layout = new LinearLayout(this);
				TextView textinside = new TextView(this);
				TextView textinsidelink = new TextView(this);
				TextView textinsidefake = new TextView(this);
				Button btnRate = new Button(this);
				textinside.Text = "طراح و تولید کننده نرم افزار: وبسایت آزمون مجازی \r\n \r\n ایمیل: info@teltavan.com  \r\n \r\n آدرس سایت: ";
				// Html.FromHtml turns the anchor markup into a clickable link span.
				textinsidelink.TextFormatted = Html.FromHtml("<a href=\"http://www.teltavan.com/\">www.teltavan.com</a>  ");
				// Without LinkMovementMethod the link would render but ignore taps.
				textinsidelink.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
				textinsidefake.Text = "";
				btnRate.Text = "امتیاز دهی به نرم افزار ";
				textinside.SetTextColor(Color.ParseColor("#FFFFFFFF"));
				textinsidelink.SetTextColor(Color.ParseColor("#FFFFFFFF"));
				Drawable goldBackground = this.Resources.GetDrawable(Resource.Drawable.Button_Gold);
				btnRate.SetBackgroundDrawable(goldBackground);
				btnRate.Click += btnRate_Click;

				layout.AddView(textinside);
				layout.AddView(textinsidelink);
				layout.AddView(textinsidefake);
				layout.AddView(btnRate);
				layout.Orientation = Orientation.Vertical;

				SetContentView(layout);

				//animation
				Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.AnimationRight);
				layout.StartAnimation(animation);


			}

			/// <summary>
			/// Uses the same store-then-web pattern as btnOtherApps_Click, but with ACTION_EDIT on
			/// a details URI; an exception from the first StartActivity triggers the browser
			/// fallback.
			/// </summary>
			private void btnRate_Click(object sender, EventArgs e)
			{
				try
				{
					Intent intent = new Intent(Android.Content.Intent.ActionEdit);
					intent.SetData(Android.Net.Uri.Parse("bazaar://details?id=AzmonEstekhdami_teltavan.com"));
					intent.SetPackage("com.farsitel.bazaar");
					StartActivity(intent);

				}
				catch (Exception ex)
				{
					Intent intentWeb = new Intent(Android.Content.Intent.ActionView);
					intentWeb.SetData(Android.Net.Uri.Parse("https://cafebazaar.ir/app/AzmonEstekhdami_teltavan.com/?l=fa"));
					intentWeb.AddFlags(ActivityFlags.NewTask);
					Android.App.Application.Context.StartActivity(intentWeb);
				}
			}
		}
	}
}
