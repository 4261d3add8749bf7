/*
 * Builds one list row per top-level section of a cumulative result set, each row holding a
 * tappable header and a fixed-header table of that section's values. The constructor copies the
 * result dictionaries and fixes the section order once, from the keys of TestStructure. Count and
 * GetView index into that list by position. GetView inflates a row, lets RenderSection add the
 * header as the first child of the row's TableLayout, then appends a table view filled by a
 * DataSource for the same section name. Tapping the header collapses or expands every child after
 * the header.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using Telvenor.Core.Logging;
using static fenlaNex.Mobile.Api.ResultData;
using Android.Graphics;
using Telvenor.Core.Service;
using Telvenor.Core.Android.Views;
using static labGate_mobile.Android.FixedTableView;
using Telvenor.Core.Utilities;
using Android.Views.Animations;
using Android.Runtime;

namespace labGate_mobile.Android.Register
{
	class CumulativeResultListAdapter : BaseAdapter
	{

		private Context context;

		Dictionary<string, TestInfo> Tests;
		Dictionary<string, Dictionary<string, IList<string>>> TestStructure;
		Dictionary<string, string> GroupNames;
		Dictionary<int, ResultInfo> Results;
		Dictionary<int, ValueInfo> Values;
		Dictionary<string, int> MatrixValues;
		private CumResultData data;

		private List<string> sectionNames;

		// logging
		private ILogger Logger = LoggingFactory.GetLogger(typeof(CumulativeResultListAdapter));


		/// <summary>
		/// cumulativeResults must be non-null. Its dictionaries are held by reference, and the
		/// section list is computed here once, so sections added to TestStructure later do not
		/// change Count.
		/// </summary>
		public CumulativeResultListAdapter(Context context, CumResultData cumulativeResults) : base()
		{
			this.context = context;
			this.Tests = cumulativeResults.Tests;
			this.TestStructure = cumulativeResults.TestStructure;
			this.GroupNames = cumulativeResults.GroupNames;
			this.Results = cumulativeResults.Results;
			this.Values = cumulativeResults.Values;
			this.MatrixValues = cumulativeResults.MatrixValues;
			this.data = cumulativeResults;
			this.sectionNames = this.GetSectionNames();
		}

		/// <summary>
		/// Items are identified only by position: the int is returned as a Java object, and the
		/// same number serves as the item id.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// The order follows the enumeration order of TestStructure, which fixes both Count and
		/// which section each list position shows.
		/// </summary>
		private List<string> GetSectionNames()
		{
			Dictionary<string, Dictionary<string, IList<string>>> testStructure = TestStructure;
			List<string> names = new List<string>();

			foreach (KeyValuePair<string, Dictionary<string, IList<string>>> testSection in testStructure)
			{
				names.Add(testSection.Key);
			}

			Logger.Debug("CumulativeResultListAdapter - Section Count: " + names.Count);
			return names;
		}

		private void RenderSection(string sectionName, TableLayout tl)
		{
			LayoutInflater inflater = LayoutInflater.From(this.context);

			// flyout animation -> collapse
			Animation out_animation_left = AnimationUtils.LoadAnimation(context, Resource.Animation.data_flyout);
			Animation out_animation_right = AnimationUtils.LoadAnimation(context, Resource.Animation.data_flyout_right);

			// flyin animation -> show
			Animation in_animation = AnimationUtils.LoadAnimation(context, Resource.Animation.data_flyin);

			// The header is inflated without a parent and becomes child 0 of the table layout; the
			// click handler relies on this when it treats every later child as section content.
			View section = inflater.Inflate(Resource.Layout.sectionWithPicture, null);

			TextView sectionLabel = section.FindViewById<TextView>(Resource.Id.tvSectionText);
			ImageView sectionIcon = section.FindViewById<ImageView>(Resource.Id.sectionImage);
			ImageView section_flag = section.FindViewById<ImageView>(Resource.Id.section_flag);
			ImageView section_flag1 = section.FindViewById<ImageView>(Resource.Id.section_flag1);
			ImageView section_flag2 = section.FindViewById<ImageView>(Resource.Id.section_flag2);
			ProgressBar pb_load_data = section.FindViewById<ProgressBar>(Resource.Id.pb_load_data);
			int animated_rows = 1; // count of shown rows

			// Flag for collapse
			section_flag.Visibility = ViewStates.Visible;

			TableLayout table_layout = tl;
			table_layout.LayoutParameters = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

			sectionLabel.Text = sectionName;
			sectionIcon.SetImageResource(Resource.Drawable.ic_action_chat);
			section_flag.SetImageResource(Resource.Drawable.ic_action_collapse);

			table_layout.AddView(section);

			// The direction comes from child 1: if it exists and is visible the section collapses,
			// otherwise it expands. The header is disabled while the loop runs.
			section.Click += (sender, e) =>
			{
				// dirty but works
				section.Enabled = false;

				if (table_layout.GetChildAt(1) != null && table_layout.GetChildAt(1).Visibility == ViewStates.Visible)
				{

					((global::Android.App.Activity)context).RunOnUiThread(() =>
					{
						section_flag.SetImageResource(Resource.Drawable.ic_action_expand);
					});

					// Children from index 1 up are hidden. Those below animated_rows fly out left
					// on odd indexes and right on even ones, and become Gone when the animation
					// ends. The rest are set to Gone at once.
					for (int i = 1; i < table_layout.ChildCount; i++)
					{

						View child = table_layout.GetChildAt(i);

						out_animation_left.AnimationEnd += (o, t) =>
						{
							child.Visibility = ViewStates.Gone;
						};

						out_animation_right.AnimationEnd += (v, x) =>
						{
							child.Visibility = ViewStates.Gone;
						};

						if (i < animated_rows && i % 2 == 1)
						{
							child.StartAnimation(out_animation_left);
						}
						else if (i < animated_rows && i % 2 != 1)
						{
							child.StartAnimation(out_animation_right);
						}
						else
						{
							child.Visibility = ViewStates.Gone;
						}
					}

				}
				else
				{

					((global::Android.App.Activity)context).RunOnUiThread(() =>
					{
						section_flag.SetImageResource(Resource.Drawable.ic_action_collapse);
					});

					// Expanding shows every child after the header again and plays the fly-in
					// animation on each one.
					for (int i = 1; i < table_layout.ChildCount; i++)
					{

						View child = table_layout.GetChildAt(i);
						child.Visibility = ViewStates.Visible;
						child.StartAnimation(in_animation);
					}


				}

				section.Enabled = true;
			};
		}

		/// <summary>
		/// A new row is inflated on every call. The header is rendered first, so the table view
		/// appended afterwards sits at child index 1 or later.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = ((global::Android.App.Activity)context).LayoutInflater.Inflate(Resource.Layout.CumulativeResultSection_row, null);

			CumulativeResultListAdapterViewHolder holder = null;

			TableLayout tl = view.FindViewById<TableLayout>(Resource.Id.cumSec);
			this.RenderSection(this.sectionNames[position], tl);
			FixedCumTableView tableView = new FixedCumTableView(this.context);
			// DataSource builds the whole cell matrix for this section in its constructor, before
			// ReloadData lays it out.
			DataSource ds = new DataSource(context, data, this.sectionNames[position]);
			tableView.DataSource = ds;
			tableView.ReloadData(); //here data will be rendered by the FixedTableView.
			tl.AddView(tableView);

			if (holder == null)
			{
				holder = new CumulativeResultListAdapterViewHolder();
				var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
				view.Tag = holder;
			}
			else {
				holder = view.Tag as CumulativeResultListAdapterViewHolder;
			}

			return view;
		}

		/// <summary>
		/// One list row per section name.
		/// </summary>
		public override int Count
		{
			get { return this.sectionNames.Count; }
		}
	}

	class CumulativeResultListAdapterViewHolder : Java.Lang.Object
	{
	}
}
