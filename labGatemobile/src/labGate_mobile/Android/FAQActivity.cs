/*
 * Fetches the FAQ list from the web API when the activity is created, with a progress bar shown
 * until the list arrives, then inflates one question row per entry into the ll_faq layout. Answers
 * start hidden, and tapping a row toggles its answer with a fly-in or fly-out animation and swaps
 * the expand/collapse icon. A WebException during loading goes to the shared HandleWebException
 * with the load-failed message.
 */
using System;
using System.Net;
using System.Collections.Generic;
using fenlaNex.Core.Api.V2.Response;
using Android.App;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.Content;
using fenlaNex.Core.Rest;
using System.Threading;
using Android.Views.Animations;
using Settings = labGate_mobile.Android.Resources.Services.Settings;

namespace labGate_mobile.Android
{
	[Activity(Theme = "@style/AppTheme", Label = "@string/faq_activity_label")]
	public class FAQActivity : MenueActivity
	{
		protected async override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// The FindViewById lookups below use ids from the faq layout passed here, so this call
			// has to come before them.
			SetActionBarButton(Resource.Layout.faq);

			ProgressBar pb_load = FindViewById<ProgressBar>(Resource.Id.pb_load_faq);
			pb_load.Visibility = ViewStates.Visible;

			try
			{
				// After the await the method continues on the UI thread, which the visibility
				// change and the view building below need.
				IList<GetFaqsResponse> faqs = await App.WebCore.Faq.GetFaqsAsync();
				pb_load.Visibility = ViewStates.Gone;
				renderFAQTable(faqs);
			}
			catch (WebException ex)
			{
				HandleWebException(ex, this, Resources.GetString(Resource.String.faq_load_faild));
			}
		}

		void renderFAQTable(IList<GetFaqsResponse> faqs)
		{
			LinearLayout mainview = FindViewById<LinearLayout>(Resource.Id.ll_faq);

			// Rows are appended in list order; an empty list adds no rows.
			foreach(GetFaqsResponse faq in faqs)
			{

				LayoutInflater inflater = LayoutInflater.From(this);
				View faq_view = inflater.Inflate(Resource.Layout.faq_question, null);
				ImageView faq_falg = faq_view.FindViewById<ImageView>(Resource.Id.img_faq_question_right);
				TextView faq_question_view = faq_view.FindViewById<TextView>(Resource.Id.tv_faq_question);
				TextView faq_answer_view = faq_view.FindViewById<TextView>(Resource.Id.tv_faq_answer);

				ScrollView sv_faq = FindViewById<ScrollView>(Resource.Id.sv_faq);

				faq_question_view.Text = faq.Question;
				faq_answer_view.Text = faq.Answer;
				faq_answer_view.Visibility = ViewStates.Gone;


				mainview.AddView(faq_view);
				// Each foreach pass captures its own views, so every row's handler toggles only
				// its own answer and icon.
				faq_view.Click += (sender, e) =>
				{
					if(faq_answer_view.Visibility == ViewStates.Visible)
					{
						faq_falg.SetImageResource(Resource.Drawable.ic_action_expand);
						ThreadPool.QueueUserWorkItem(o =>
						{
							Animation out_animation = AnimationUtils.LoadAnimation(this, Resource.Animation.data_flyout);
							// On collapse the answer is set to Gone only when the fly-out ends, so
							// the animation plays on a still visible view.
							out_animation.AnimationEnd += (object b, Animation.AnimationEndEventArgs l) =>
							{
								faq_answer_view.Visibility = ViewStates.Gone;
							};
							this.RunOnUiThread(() =>
							{
								faq_answer_view.StartAnimation(out_animation);
							});
						});
					}
					else
					{
						faq_falg.SetImageResource(Resource.Drawable.ic_action_collapse);
						ThreadPool.QueueUserWorkItem(o =>
						{
							Animation in_animation = AnimationUtils.LoadAnimation(this, Resource.Animation.data_flyin);
							in_animation.AnimationStart += (object b, Animation.AnimationStartEventArgs r) =>
							{
								// Scrolls only when the tapped row is the last child. With 5 rows
								// the last one has index 4, and 4 + 1 equals ChildCount 5, so the
								// scroll view moves that row's top to the top and the opened
								// answer stays on screen.
								if(mainview.IndexOfChild(faq_view) + 1 == mainview.ChildCount)
								{
									sv_faq.ScrollTo(0, mainview.GetChildAt(mainview.IndexOfChild(faq_view)).Top);

								}
							};
							this.RunOnUiThread(() =>
							{
								// The answer is made visible before the fly-in starts, so the
								// animation runs on a shown view.
								faq_answer_view.Visibility = ViewStates.Visible;
								faq_answer_view.StartAnimation(in_animation);
							});
						});
					}
				};
			}
		}
	}
}
