/*
 * Fetches the details of one laboratory request-directory entry and shows them as a read-only list
 * of labelled rows in an Android fragment. OnCreate reads the entry keys from the fragment
 * arguments, sets the activity title, saves the name to shared preferences and starts the web
 * request. OnCreateView inflates the layout and caches the section containers, tables and header
 * texts in fields. When the request returns, OnCreate hands each part of the response to
 * createSection, which builds one row and appends it to the matching container. OnDestroy detaches
 * the back-stack handler that OnCreate attached.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using labGate_mobile;
using fenlaNex.Core.Api.V2.Response.Laboratory;
using fenlaNex.Core.Rest;
using fenlaNex.Mobile;
using Telvenor.Core.Logging;
using System.Net;
using Android.Content;
using Android.App;

namespace labGate_mobile.Android
{
	/// <summary>
	/// Fragment that needs the arguments "entryId", "ident", "labId" and "name", and is expected to
	/// be added with the tag "BidDocumentContentFragment" so that its title is restored when the
	/// back stack changes.
	/// </summary>
	public class BidDocumentContentFragment : Fragment
	{
		/// <summary>
		/// Not read or written anywhere in this class.
		/// </summary>
		private RequestDirectoryEntry newEntry;
		/// <summary>
		/// Single-value section containers from BidDocumentContentLayout, assigned in OnCreateView;
		/// createSection appends one row to the container it is given.
		/// </summary>
		private LinearLayout elvName, elvLabSection, elvMaterials, elvTakingHint, elvServiceLocation, elvPreAnalytic, elvClinicalIndication, elvInitialDays, elvAssessment;
		/// <summary>
		/// Table containers for the list sections; each item in the response list becomes one row
		/// here.
		/// </summary>
		private TableLayout elvMaterialTable, elvMethodTable, elvRangesTable, elvTestTable;
		/// <summary>
		/// Inflater taken from the activity in OnCreate and used by createSection; the OnCreateView
		/// parameter of the same name shadows it only inside that method.
		/// </summary>
		private LayoutInflater inflater;
		private ProgressBar elvProgress;
		/// <summary>
		/// Headers above the four table sections, hidden in OnCreateView and shown only when their
		/// list has at least one item.
		/// </summary>
		private TextView textMaterial, textRanges, textTests, textMethods;
		/// <summary>
		/// Lookup keys read from the arguments; when a key is missing, Bundle.GetInt gives 0 and
		/// GetString gives null, which decides the request path in OnCreate.
		/// </summary>
		private int entryId, labId;
		private string ident, name;
		private ILogger Logger = LoggingFactory.GetLogger(typeof(BidDocumentContentFragment));
		/// <summary>
		/// Minimum row height in pixels, computed once in OnCreate by scalePixel and applied to
		/// every row createSection builds.
		/// </summary>
		protected int MinRowHeight;
		private View rootView;
		private Activity activity;
		/// <summary>
		/// Shared preferences file named after the app; the editor is used once in OnCreate to
		/// store the entry name.
		/// </summary>
		private ISharedPreferences prefs;
		private ISharedPreferencesEditor prefEdit;
		/// <summary>
		/// Kept in a field so that OnDestroy can unsubscribe the same delegate instance it
		/// subscribed.
		/// </summary>
		private EventHandler backStackChangedHandler;

		/// <summary>
		/// Runs as async void: the work after the await continues on the UI thread once the
		/// response arrives, and it uses view fields that OnCreateView assigns. Android calls
		/// OnCreateView after OnCreate, so the await is what lets the views exist before the
		/// sections are filled.
		/// </summary>
		public override async void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Missing keys read as 0 or null; they choose between the two lookups at the try block
			// below.
			entryId = Arguments.GetInt("entryId");
			ident = Arguments.GetString("ident");
			labId = Arguments.GetInt("labId");
			name = Arguments.GetString("name");

			activity = Activity;
			activity.Title = name;

			// Stores the entry name under "BidDocumentContentName"; Commit writes it synchronously
			// before the request starts.
			prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
			prefEdit = prefs.Edit();

			prefEdit.PutString("BidDocumentContentName", name);
			prefEdit.Commit();

			// Another fragment can change the activity title while this one sits on the back
			// stack. When the back stack changes and this fragment is tagged
			// "BidDocumentContentFragment", the title is set back to this entry's name. The
			// handler is attached in OnCreate and detached in OnDestroy.
			backStackChangedHandler = (sender, e) =>
			{
				if (this.Tag == "BidDocumentContentFragment")
				{
					activity.Title = name;
				}
			};
			// Subscribed on the activity's FragmentManager, which outlives this fragment;
			// OnDestroy must remove it.
			activity.FragmentManager.BackStackChanged += backStackChangedHandler;


			inflater = LayoutInflater.From(activity);

			// 46 is scaled by the font-scaled density, so with ScaledDensity 2.0 the rows get a
			// minimum height of 92 pixels.
			MinRowHeight = scalePixel(46);
			try
			{
				GetRequestDirectoryRequestDetailsResponse arTypesResponse;
				// With no ident and labId 0 the entry is looked up by entryId alone; otherwise
				// ident and labId are used and entryId is ignored, even when it is set.
				if (string.IsNullOrEmpty(ident) && labId == 0)
				{
					arTypesResponse = await App.WebCore.Laboratory.GetRequestDirectoryRequestDetailsAsync(entryId);
				}
				else
				{
					arTypesResponse = await App.WebCore.Laboratory.GetRequestDirectoryRequestDetailsByIdentAsync(ident, labId);
				}
				elvProgress.Animate();


                // Sections are filled in this fixed order, and each one appends rows to its own
                // container from the layout and makes that container visible.
                createSection(Sections.Name, layout: elvName, name: arTypesResponse.Name, ident: arTypesResponse.Ident);

                // The name and lab-section rows are always added, with no check on whether their
                // values are empty; createSection supplies the fallbacks.
                createSection(Sections.LabSection, layout: elvLabSection, labSection: arTypesResponse.LaboratorySection);

                // For every list section the table is shown, the header set and shown, and then
                // one row per item is appended in list order; an empty list hides the table and
                // leaves the header hidden.
                if (arTypesResponse.Materials.Count != 0)
                {
                    elvMaterialTable.Visibility = ViewStates.Visible;


                    // The header is worded by count: more than one material uses the plural
                    // string, exactly one uses the singular.
                    if (arTypesResponse.Materials.Count > 1)
                    {
                        textMaterial.Text = Resources.GetString(Resource.String.bmaterials);
                    }
                    else
                    {
                        textMaterial.Text = Resources.GetString(Resource.String.material);
                    }

                    textMaterial.Visibility = ViewStates.Visible;

                    foreach (var arTypeDtoV2 in arTypesResponse.Materials)
                    {
                        createSection(Sections.Materials, table: elvMaterialTable, material: arTypeDtoV2);
                    }
                }
                else
                {
                    elvMaterialTable.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrEmpty(arTypesResponse.TakingHint))
                {
                    elvTakingHint.Visibility = ViewStates.Visible;


                    createSection(Sections.TakingHint, layout: elvTakingHint, takingHint: arTypesResponse.TakingHint);
                }
                else
                {
                    elvTakingHint.Visibility = ViewStates.Gone;
                }

                // Only the location's Name decides whether the address row appears; this branch
                // does not set the container's visibility, so it keeps whatever the layout gives
                // it.
                if (!string.IsNullOrEmpty(arTypesResponse.ServiceLocation.Name))
                {
                    createSection(Sections.ServiceLoaction, layout: elvServiceLocation, serviceLocation: arTypesResponse.ServiceLocation);
                }
                else
                {
                    elvServiceLocation.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrEmpty(arTypesResponse.Preanalytics))
                {
                    elvPreAnalytic.Visibility = ViewStates.Visible;


                    createSection(Sections.PreAnalytic, layout: elvPreAnalytic, preAnalytic: arTypesResponse.Preanalytics);
                }
                else
                {
                    elvPreAnalytic.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrEmpty(arTypesResponse.ClinicalIndication))
                {
                    elvClinicalIndication.Visibility = ViewStates.Visible;


                    createSection(Sections.ClinicalIndication, layout: elvClinicalIndication, clinicalIndication: arTypesResponse.ClinicalIndication);
                }
                else
                {
                    elvClinicalIndication.Visibility = ViewStates.Gone;
                }

                if (arTypesResponse.Methods.Count != 0)
                {
                    elvMethodTable.Visibility = ViewStates.Visible;


                    if (arTypesResponse.Methods.Count > 1)
                    {
                        textMethods.Text = Resources.GetString(Resource.String.methods);
                    }
                    else
                    {
                        textMethods.Text = Resources.GetString(Resource.String.methods);
                    }

                    textMethods.Visibility = ViewStates.Visible;

                    foreach (var arTypeDtoV2 in arTypesResponse.Methods)
                    {
                        createSection(Sections.Method, table: elvMethodTable, method: arTypeDtoV2);
                    }
                }
                else
                {
                    elvMethodTable.Visibility = ViewStates.Gone;
                }

                // InitialDays is turned into a string both for this check and for display, so the
                // row appears whenever that string form is non-empty.
                if (!string.IsNullOrEmpty(arTypesResponse.InitialDays.ToString()))
                {
                    elvInitialDays.Visibility = ViewStates.Visible;


                    createSection(Sections.InitialDays, layout: elvInitialDays, initialDays: arTypesResponse.InitialDays.ToString());
                }
                else
                {
                    elvInitialDays.Visibility = ViewStates.Gone;
                }

                if (arTypesResponse.NormalRanges.Count != 0)
                {
                    elvRangesTable.Visibility = ViewStates.Visible;


                    if (arTypesResponse.NormalRanges.Count > 1)
                    {
                        textRanges.Text = Resources.GetString(Resource.String.valueRanges);
                    }
                    else
                    {
                        textRanges.Text = Resources.GetString(Resource.String.valueRanges);
                    }

                    textRanges.Visibility = ViewStates.Visible;

                    foreach (var arTypeDtoV2 in arTypesResponse.NormalRanges)
                    {
                        createSection(Sections.Ranges, table: elvRangesTable, ranges: arTypeDtoV2);
                    }
                }
                else
                {
                    elvRangesTable.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrEmpty(arTypesResponse.Assessment))
                {
                    elvAssessment.Visibility = ViewStates.Visible;


                    createSection(Sections.Assessment, layout: elvAssessment, assessment: arTypesResponse.Assessment);
                }
                else
                {
                    elvAssessment.Visibility = ViewStates.Gone;
                }

                // Tests is handled last and decides the visibility of elvTestTable.
                if (arTypesResponse.Tests.Count != 0)
                {
                    elvTestTable.Visibility = ViewStates.Visible;

                    // Same count rule as materials: two or more tests use the plural header, one
                    // uses the singular.
                    if (arTypesResponse.Tests.Count > 1)
                    {
                        textTests.Text = Resources.GetString(Resource.String.Tests);
                    }
                    else
                    {
                        textTests.Text = Resources.GetString(Resource.String.Test);
                    }

                    textTests.Visibility = ViewStates.Visible;

                    foreach (var arTypeDtoV2 in arTypesResponse.Tests)
                    {
                        createSection(Sections.Tests, table: elvTestTable, test: arTypeDtoV2);
                    }
                }
                else
                {
                    elvTestTable.Visibility = ViewStates.Gone;
                }
            }
            catch (WebException)
			{
			}
			// Runs after the sections are filled and also when a WebException ends the try block,
			// so the progress bar disappears in both cases.
			elvProgress.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Builds the view tree and caches every container and header in fields; OnCreate's
		/// continuation depends on all of them being non-null.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// attachToRoot is false because the fragment manager adds the returned view to
			// container itself.
			rootView = inflater.Inflate(Resource.Layout.BidDocumentContentLayout, container, false);
			elvName = rootView.FindViewById<LinearLayout>(Resource.Id.elvName);
			elvLabSection = rootView.FindViewById<LinearLayout>(Resource.Id.elvLabSection);
			elvMaterialTable = rootView.FindViewById<TableLayout>(Resource.Id.elvMaterialTable);
			elvTakingHint = rootView.FindViewById<LinearLayout>(Resource.Id.elvTakingHint);
			elvServiceLocation = rootView.FindViewById<LinearLayout>(Resource.Id.elvServiceLocation);
			elvPreAnalytic = rootView.FindViewById<LinearLayout>(Resource.Id.elvPreAnalytic);
			elvClinicalIndication = rootView.FindViewById<LinearLayout>(Resource.Id.elvClinicalIndication);
			elvMethodTable = rootView.FindViewById<TableLayout>(Resource.Id.elvMethodTable);
			elvInitialDays = rootView.FindViewById<LinearLayout>(Resource.Id.elvInitialDays);
			elvRangesTable = rootView.FindViewById<TableLayout>(Resource.Id.elvRangesTable);
			elvAssessment = rootView.FindViewById<LinearLayout>(Resource.Id.elvAssessment);
			elvTestTable = rootView.FindViewById<TableLayout>(Resource.Id.elvTestTable);

			textTests = rootView.FindViewById<TextView>(Resource.Id.textTest);
			textMaterial = rootView.FindViewById<TextView>(Resource.Id.textMaterial);
			textMethods= rootView.FindViewById<TextView>(Resource.Id.textMethod);
			textRanges = rootView.FindViewById<TextView>(Resource.Id.textRanges);

			// Headers start hidden and are shown by OnCreate only for list sections that have
			// items.
			textTests.Visibility = ViewStates.Gone;
			textRanges.Visibility = ViewStates.Gone;
			textMaterial.Visibility = ViewStates.Gone;
			textMethods.Visibility = ViewStates.Gone;

			elvProgress = rootView.FindViewById<ProgressBar>(Resource.Id.elvProgress);
			return rootView;
		}

		/// <summary>
		/// Removes the back-stack handler so the FragmentManager stops calling into this fragment
		/// after it is destroyed; the null checks cover the case where OnCreate never attached it,
		/// and clearing the field stops a second removal.
		/// </summary>
		public override void OnDestroy()
		{
			if (activity != null && backStackChangedHandler != null)
			{
				activity.FragmentManager.BackStackChanged -= backStackChangedHandler;
				backStackChangedHandler = null;
			}
			base.OnDestroy();
		}

        /// <summary>
        /// Selects which row layout and texts createSection builds; each value maps to one case of
        /// its switch.
        /// </summary>
        enum Sections
        {
            Name = 0,
            LabSection = 1,
            Materials = 2,
            TakingHint = 3,
            ServiceLoaction = 4,
            PreAnalytic = 5,
            ClinicalIndication = 6,
            Method = 7,
            InitialDays = 8,
            Ranges = 9,
            Assessment = 10,
            Tests = 11
        }

        /// <summary>
        /// Builds one data_row view for the given section from the matching optional argument and
        /// appends it to layout, or to table when layout is null. Only the argument that belongs to
        /// the chosen section is read; a null in that argument for an object section throws when
        /// its members are accessed. If both layout and table are null, the final AddView throws
        /// NullReferenceException.
        /// </summary>
        private void createSection(Sections type, LinearLayout layout = null, TableLayout table = null, string name = null, string ident = null, string labSection = null, GetRequestDirectoryRequestDetailsMaterial material = null, 
            string takingHint = null, GetRequestDirectoryRequestDetailsAddress serviceLocation = null, string preAnalytic = null,
            string clinicalIndication = null, GetRequestDirectoryRequestDetailsMethod method = null, string initialDays = null, GetRequestDirectoryRequestDetailsNormalRange ranges = null, string assessment = null, 
            GetRequestDirectoryRequestDetialsTest test = null)
		{
			View view = null;
			switch (type)
			{
				case Sections.Name:
					// Every case follows the same pattern: tv1 carries a small grey caption or a
					// bold item title, tv2 carries the value, and tv3, image1 and accessory are
					// hidden so that only two text lines show.
					view = inflater.Inflate(Resource.Layout.data_row, null);
					view.SetMinimumHeight(MinRowHeight);
					{
						var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
						tv1.Text = Resources.GetString(Resource.String.Name);
						tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
						tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
						tv1.SetPadding(20, 10, 0, 0);
					}

					{
						var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
						// Combines ident and name: "K12" and "Potassium" give "K12, Potassium";
						// with no ident only the name shows, and with an ident but no name only
						// the ident shows.
						tv2.Text = string.IsNullOrEmpty(ident) ? name : (string.IsNullOrEmpty(name) ? ident : ident + ", " + name);
						tv2.SetTextColor(global::Android.Graphics.Color.Black);
						tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
						tv2.SetPadding(20, 0, 0, 10);
					}
					view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
					view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
					view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
					break;
                case Sections.LabSection:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.laboratorySection);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        // An empty or null lab section is shown with the "others" string rather
                        // than as a blank line.
                        tv2.Text = string.IsNullOrEmpty(labSection) ? Resources.GetString(Resource.String.others) : labSection;
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                // Material rows put the material name in tv1 in black and the details in tv2 in
                // grey, the reverse of the caption-and-value rows.
                case Sections.Materials:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = material.Name;
                        tv1.SetTextColor(global::Android.Graphics.Color.Black);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        Logger.Debug(material.Name);
                        // Builds "<Unit label><unit>, <quantity label><quantity>, <transport
                        // label><transport>", with "N/A" in place of a quantity whose string form
                        // is empty or of a missing transport. The label strings are joined
                        // straight to the values with no space added here.
                        tv2.Text = $"{Resources.GetString(Resource.String.Unit)}{material.Unit}, {Resources.GetString(Resource.String.requiredQuantity)}{(string.IsNullOrEmpty(material.RequiredQunatity.ToString()) ? "N/A" : material.RequiredQunatity.ToString())}, {Resources.GetString(Resource.String.transport)}{(string.IsNullOrEmpty(material.Transport) ? "N/A" : material.Transport)}";
                        tv2.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.TakingHint:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.tankingHint);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        tv2.Text = takingHint;
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.ServiceLoaction:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.serviceLocation);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        // Builds three lines: the name, then street and number, then an optional
                        // country code with a trailing space, the zip and the city; for example
                        // Name, Street, Number, empty code, Zip and City give "Name\nStreet
                        // Number\nZip City".
                        tv2.Text = $"{serviceLocation.Name + "\n"}{serviceLocation.Street} {serviceLocation.Number + "\n"}{(string.IsNullOrEmpty(serviceLocation.CountryCode) ? "" : serviceLocation.CountryCode + " ")}{serviceLocation.Zip} {serviceLocation.City}";
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.PreAnalytic:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.preAnalytic);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        tv2.Text = preAnalytic;
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.ClinicalIndication:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.clinicalIndication);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        tv2.Text = clinicalIndication;
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                // Only the texts and padding are set here, so method rows keep the colours and
                // text sizes that data_row defines.
                case Sections.Method:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = method.Name;                           
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        tv2.Text = method.Description;
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.InitialDays:
                    Logger.Debug("Test 1");
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.initialDays);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        tv2.Text = initialDays;
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.Ranges:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        // Asks the gender value for its icon through a GenderTranslate built on
                        // the current Context; the icon is only used when the range isn't
                        // gender-independent.
                        var gender = ranges.Gender.GetGenderIcon(new GenderTranslate(Context));

                        string agecaption;

                        string ageMinExt = "";
                        string ageMaxExt = "";


                        // Maps the age unit of each bound to a localized word; None, or any
                        // AgeType not listed, leaves the suffix empty.
                        if (ranges.AgeMaxType == fenlaNex.Core.Api.V2.Common.AgeType.Day)
                        {
                            ageMaxExt = Resources.GetString(Resource.String.days);
                        }
                        else if (ranges.AgeMaxType == fenlaNex.Core.Api.V2.Common.AgeType.Month)
                        {
                            ageMaxExt = Resources.GetString(Resource.String.months);
                        }
                        else if (ranges.AgeMaxType == fenlaNex.Core.Api.V2.Common.AgeType.None)
                        {
                            ageMaxExt = "";
                        }
                        else if (ranges.AgeMaxType == fenlaNex.Core.Api.V2.Common.AgeType.Week)
                        {
                            ageMaxExt = Resources.GetString(Resource.String.weeks);
                        }
                        else if (ranges.AgeMaxType == fenlaNex.Core.Api.V2.Common.AgeType.Year)
                        {
                            ageMaxExt = Resources.GetString(Resource.String.years);
                        }

                        if (ranges.AgeMinType == fenlaNex.Core.Api.V2.Common.AgeType.Day)
                        {
                            ageMinExt = Resources.GetString(Resource.String.days);
                        }
                        else if (ranges.AgeMinType == fenlaNex.Core.Api.V2.Common.AgeType.Month)
                        {
                            ageMinExt = Resources.GetString(Resource.String.months);
                        }
                        else if (ranges.AgeMinType == fenlaNex.Core.Api.V2.Common.AgeType.None)
                        {
                            ageMinExt = "";
                        }
                        else if (ranges.AgeMinType == fenlaNex.Core.Api.V2.Common.AgeType.Week)
                        {
                            ageMinExt = Resources.GetString(Resource.String.weeks);
                        }
                        else if (ranges.AgeMinType == fenlaNex.Core.Api.V2.Common.AgeType.Year)
                        {
                            ageMinExt = Resources.GetString(Resource.String.years);
                        }

                        // Age caption by case: no bounds gives the "independent" string; only a
                        // maximum of 18 Year gives "-18 <years>"; only a minimum falls to the next
                        // branch, where the missing maximum prints as an empty string and
                        // NormalText is used; both bounds give the full range.
                        if (!ranges.AgeMaxValue.HasValue && !ranges.AgeMinValue.HasValue)
                        {
                            agecaption = Resources.GetString(Resource.String.independent);
                        }
                        else if (ranges.AgeMaxValue.HasValue && !ranges.AgeMinValue.HasValue)
                        {
                            String s;

                            // A None unit adds no suffix, so a maximum of 18 with type None gives
                            // "-18".
                            if (ranges.AgeMaxType == fenlaNex.Core.Api.V2.Common.AgeType.None)
                            {
                                s = "";
                            }
                            else
                            {
                                s = " " + ageMaxExt;
                            }
                            agecaption = "-" + ranges.AgeMaxValue.ToString() + s;
                        }
                        else if (string.IsNullOrEmpty(ranges.AgeMaxValue.ToString()) || string.IsNullOrEmpty(ranges.AgeMinValue.ToString()))
                        {
                            agecaption = ranges.NormalText;
                        }
                        else
                        {
                            // Each bound takes its own unit, so a minimum of 6 Month and a maximum
                            // of 2 Year give "6 <months> - 2 <years>".
                            string s1, s2;

                            if (ranges.AgeMinType == fenlaNex.Core.Api.V2.Common.AgeType.None)
                            {
                                s1 = "";
                            }
                            else
                            {
                                s1 = " " + ageMinExt;
                            }

                            if (ranges.AgeMaxType == fenlaNex.Core.Api.V2.Common.AgeType.None)
                            {
                                s2 = "";
                            }
                            else
                            {
                                s2 = " " + ageMaxExt;
                            }

                            agecaption = ranges.AgeMinValue.ToString() + s1 + " - " + ranges.AgeMaxValue.ToString() + s2;
                        }

                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.normalRanges);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        // Builds, for example, "⚪ (-18 <years>): 3.5 - 5.1 mmol/l": the white
                        // circle stands for a gender-independent range, otherwise the gender icon
                        // is used, followed by the age caption, the value range and the unit.
                        tv2.Text = $"{(ranges.GenderIndependent ? "⚪" : gender)} ({agecaption}): {ranges.MinValue.ToString() + " - " + ranges.MaxValue.ToString()} {ranges.Unit}";
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.Assessment:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        tv1.Text = Resources.GetString(Resource.String.assessment);
                        tv1.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        tv2.Text = assessment;
                        tv2.SetTextColor(global::Android.Graphics.Color.Black);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
                case Sections.Tests:
                    view = inflater.Inflate(Resource.Layout.data_row, null);
                    view.SetMinimumHeight(MinRowHeight);
                    {
                        var tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                        // Test rows show "ident, name" as the title in tv1 and the test's own lab
                        // section in tv2.
                        tv1.Text = $"{test.Ident}, {test.Name}";
                        tv1.SetTextColor(global::Android.Graphics.Color.Black);
                        tv1.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 12);
                        tv1.SetPadding(20, 10, 0, 0);
                    }

                    {
                        var tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                        // An empty or null lab section falls back to the "others" string, as for
                        // the entry's lab section above.
                        if (string.IsNullOrEmpty(test.LaboratorySection))
                        {
                            tv2.Text = Resources.GetString(Resource.String.others);
                        }
                        else
                        {
                            tv2.Text = test.LaboratorySection;
                        }
                        tv2.SetTextColor(global::Android.Graphics.Color.LightGray);
                        tv2.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
                        tv2.SetPadding(20, 0, 0, 10);
                    }
                    view.FindViewById<TextView>(Resource.Id.tv3).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.image1).Visibility = ViewStates.Gone;
                    view.FindViewById<ImageView>(Resource.Id.accessory).Visibility = ViewStates.Gone;
                    break;
            }
            // Every row gets the same background drawable, whatever section it belongs to.
            view.SetBackgroundResource(Resource.Drawable.dashboard_row);
            Logger.Debug("output 2");

            // layout wins when both containers are passed; the list sections pass only table, the
            // single-value sections only layout.
            if (layout != null)
            {
                layout.AddView(view);
            }
            else
            {
                table.AddView(view);
            }
        }

        /// <summary>
        /// Converts a size in scale-independent units to pixels using ScaledDensity, so the result
        /// follows the user's font-size setting as well as screen density.
        /// </summary>
        protected int scalePixel(int value)
		{
			var scale = Resources.DisplayMetrics.Density;
			var scaledScale = Resources.DisplayMetrics.ScaledDensity;

			// Adding 0.5 before the cast rounds positive results to the nearest pixel: 46 at
			// ScaledDensity 2.625 gives 120.75 + 0.5 = 121.25, which becomes 121.
			return (int)(value * scaledScale + .5f);
		}


	}
}
