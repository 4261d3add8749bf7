/*
 * Shows the personal and insurance records read from a health card in two action-bar tabs, one
 * list per tab. OnCreate rebuilds both records from JSON intent extras using the type names passed
 * alongside them. It then reopens the card reader handed over in the intent and finishes the
 * activity when that reader reports no card or is detached. LoadPersonalData and LoadInsuranceData
 * turn each record into a flat list of section headers and title/value entries, which
 * DataListAdaper renders with a different row layout for each kind. The reader is closed in
 * OnPause and reopened in OnResume if USB permission is still held.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using fenlaNex.Core;
using telvenor.connection.device.eHealthTerminal.Data.eGK;
using telvenor.connection.device;
using telvenor.connection.device.eHealthTerminal.Data;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
	[Activity(Label = "AppIdDataActivity", Theme = "@style/AppTheme")]
	public class AppIdDataActivity : MenueActivity, UsbReceiver.Callbacks
	{
		/// <summary>
		/// Keys shared with AppIdKeyActivity, which fills them. Each data key is also used with a
		/// "_type" suffix to carry the assembly-qualified name of the serialized object's concrete
		/// type.
		/// </summary>
		public const string EXTRA_READER = "reader";
		public const string EXTRA_HEALTH_CARD = "health_card";
		public const string EXTRA_PERSONAL_DATA = "personal_data";
		public const string EXTRA_INSURANCE_DATA = "insurance_data";
		private ILogger Logger = LoggingFactory.GetLogger(typeof(AppIdDataActivity));

		/// <summary>
		/// Reader received as a parcelable extra. It is set to null once its device is detached,
		/// and OnPause and OnResume check for null before using it.
		/// </summary>
		private Com.Seltavan.Android.Id100.Library.UsbReader cardReader;
		private UsbManager manager;
		private UsbReceiver receiver;

		private LayoutInflater inflater;
		/// <summary>
		/// Parent that the tab listeners add the two list views to and remove them from.
		/// </summary>
		private LinearLayout contentView;

		protected override void OnCreate(Bundle savedInstanceState)
		{   
			base.OnCreate(savedInstanceState);
			SetActionBarButton(Resource.Layout.AppIdKeyDemoLayout);
			contentView = FindViewById<LinearLayout>(Resource.Id.contentView);
			ProgressBar progBar1 = contentView.FindViewById<ProgressBar>(Resource.Id.progBar1);
			// Shown while the records are deserialized and the views are built. It is hidden again
			// at the last step of this method, which the early returns for a missing or unopenable
			// reader do not reach.
			progBar1.Visibility = ViewStates.Visible;

			ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;
			ActionBar.Tab tab1 = ActionBar.NewTab();
			tab1.SetText("Personal Data");
			ActionBar.Tab tab2 = ActionBar.NewTab();
			tab2.SetText("Insurance Data");

			inflater = LayoutInflater;


			string personalDataString = Intent.GetStringExtra(EXTRA_PERSONAL_DATA);
			// Read back as the concrete type it was written from: the abstract model type cannot be created.
			PersoenlicheVersichertendaten personalData =
			(PersoenlicheVersichertendaten)Newtonsoft.Json.JsonConvert.DeserializeObject(personalDataString, Type.GetType(Intent.GetStringExtra(EXTRA_PERSONAL_DATA + "_type")));
			// Runs before the null check. With a null record the ?. operators yield null, the
			// concatenation treats it as empty, and the logged text is a single space.
			Logger.Debug(personalData?.Versicherter.Person.Vorname + " " + personalData?.Versicherter.Person.Nachname);
			// A missing record only produces a toast and a log line. The activity carries on, and
			// no view is built for that record further down.
			if (personalData == null)
			{
				Logger.Debug("Personal data is null");
				Toast.MakeText(this, "Personal data is null", ToastLength.Short).Show();

			}

			string insuranceDataString = Intent.GetStringExtra(EXTRA_INSURANCE_DATA);
			AllgemeineVersicherungsdaten insuranceData =
								(AllgemeineVersicherungsdaten)Newtonsoft.Json.JsonConvert.DeserializeObject(insuranceDataString, Type.GetType(Intent.GetStringExtra(EXTRA_INSURANCE_DATA + "_type")));
			if (insuranceData == null)
			{
				Logger.Debug("Insurance data is null");
				Toast.MakeText(this, "Personal data is null", ToastLength.Short).Show();

			}
			
			// Kept so OnResume can check that permission for the reader's device is still granted.
			manager = (UsbManager)GetSystemService(UsbService);
			receiver = new UsbReceiver(this);

			var fileter = new IntentFilter();
			// The receiver handles device detach (a removed reader), so it is registered for that.
			fileter.AddAction(UsbManager.ActionUsbDeviceDetached);
			RegisterReceiver(receiver, fileter);

			// If there is no reader, or opening it fails, OnCreate returns before the card
			// listener and the tabs are set up, so no data is shown.
			cardReader = (Com.Seltavan.Android.Id100.Library.UsbReader)Intent.GetParcelableExtra(EXTRA_READER);
			if (cardReader == null)
			{
				Toast.MakeText(this, "Failed to open reader!", ToastLength.Short).Show();
				return;
			}
			try
			{
				cardReader.Open(this);
			}
			catch (Exception)
			{
				Toast.MakeText(this, "Failed to open reader!", ToastLength.Short).Show();
				return;
			}


			// P1 carries the event kind. CardEventNone means no card is in the reader, so the
			// activity finishes instead of showing data for a removed card.
			cardReader.CardEvent += (sender, e) =>
			{
				if (e.P1 == Com.Seltavan.Android.Id100.Library.UsbReader.CardEventNone)
				{
					Toast.MakeText(this, "Please insert a card ...", ToastLength.Short).Show();
					Finish();
				}
			};



			// Each view is built once here and reused on every tab switch. A null record leaves
			// its view null, and the listeners below skip adding or removing it.
			View personalDataView = personalData != null ? LoadPersonalData(personalData) : null;
			View insuranceDataView = insuranceData != null ? LoadInsuranceData(insuranceData) : null;
			// Each listener removes the other tab's view before adding its own, so the two lists
			// are not shown in contentView together.
			tab1.TabSelected += (sender, e) =>
			{
				if (insuranceData != null)
				{
					contentView.RemoveView(insuranceDataView);
				}
				if (personalData != null)
				{
					contentView.AddView(personalDataView);
				}

			};

			tab2.TabSelected += (sender, e) =>
			{
				if (personalData != null)
				{
					contentView.RemoveView(personalDataView);
				}
				if (insuranceData != null)
				{
					contentView.AddView(insuranceDataView);
				}
			};

			// Adding tab1 with the selected flag set selects it, which runs its listener and adds
			// the personal data view.
			ActionBar.AddTab(tab1, true);
			ActionBar.AddTab(tab2, false);
			tab1.Select();
			progBar1.Visibility = ViewStates.Gone;


		}
		/// <summary>
		/// Releases the reader while the activity is in the background. OnResume opens it again.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();
			if (cardReader != null)
			{
				cardReader.Close();
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			// Reopens the reader only if the manager still holds permission for its device. A
			// failure only shows a toast and leaves the screen as it is.
			if (cardReader != null && manager.HasPermission(cardReader.Device))
			{
				try
				{
					cardReader.Open(this);
				}
				catch (Exception)
				{
					Toast.MakeText(this, "Failed to open reader!", ToastLength.Short).Show();
				}
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (receiver != null)
			{
				// Balances the RegisterReceiver call in OnCreate.
				this.UnregisterReceiver((BroadcastReceiver)receiver);
			}
		}

		/// <summary>
		/// Called by UsbReceiver on a detach broadcast. The device comparison means that detaching
		/// some other USB device leaves the reader open and the activity running.
		/// </summary>
		public void OnDeviceDetached(UsbDevice device)
		{
			if (cardReader != null && cardReader.Device.Equals(device))
			{
				cardReader.Close();
				cardReader = null;
				Finish();
			}
		}

		/// <summary>
		/// Required by UsbReceiver.Callbacks. This activity's filter registers only the detach
		/// action, and permission is requested in AppIdKeyActivity.
		/// </summary>
		public void OnPermissionReceived(UsbDevice device, bool granted)
		{
		}

		private View LoadPersonalData(PersoenlicheVersichertendaten personalData)
		{
			// Inflated without a parent so that a tab listener can add it to contentView later.
			View personalDataView = inflater.Inflate(Resource.Layout.PersonalDataTab, null);
			ListView personalDataListViewWidget = personalDataView.FindViewById<ListView>(Resource.Id.personalListView);

			List<DataItem> dataItems = new List<DataItem>();
			// AddDataItemEntry skips null values, so a field missing from the card produces no row
			// rather than an empty one.
			AddDataItemEntry(dataItems, "Insurant ID", personalData.Versicherter.VersichertenID);

			// ToDateTime is given the pattern yyyyMMdd and the de-DE culture. The result is
			// displayed with ToShortDateString, which uses the current culture's short date
			// pattern.
			DateTime dateOfBirth = personalData.Versicherter.Person.Geburtsdatum.ToDateTime("yyyyMMdd", "de-DE");

			dataItems.Add(new DataItem.Section("Person"));
			AddDataItemEntry(dataItems, "Birthdate", dateOfBirth.ToShortDateString());
			AddDataItemEntry(dataItems, "First name", personalData.Versicherter.Person.Vorname);
			AddDataItemEntry(dataItems, "Last name", personalData.Versicherter.Person.Nachname);
			AddDataItemEntry(dataItems, "Gender", personalData.Versicherter.Person.Geschlecht);
			AddDataItemEntry(dataItems, "Name prefix", personalData.Versicherter.Person.Vorsatzwort);
			AddDataItemEntry(dataItems, "Name suffix", personalData.Versicherter.Person.Namenszusatz);
			AddDataItemEntry(dataItems, "Title", personalData.Versicherter.Person.Titel);

			PersoenlicheVersichertendaten.VersicherterInfo.PersonInfo.PostfachAdresseInfo postOfficeAddress =
					personalData.Versicherter.Person.PostfachAdresse;
			// The section header is added only when the address exists, so a card without a post
			// box address shows no empty "Postal address" heading.
			if (postOfficeAddress != null)
			{
				dataItems.Add(new DataItem.Section("Postal address"));
				AddDataItemEntry(dataItems, "Postal code", postOfficeAddress.Postleitzahl);
				AddDataItemEntry(dataItems, "City", postOfficeAddress.Ort);
				AddDataItemEntry(dataItems, "Post box", postOfficeAddress.Postfach);
				AddDataItemEntry(dataItems, "Country code", postOfficeAddress.Land.Wohnsitzlaendercode);
			}
			var streetAddress = personalData.Versicherter.Person.StrassenAdresse;
			if (streetAddress != null)
			{
				dataItems.Add(new DataItem.Section("Street address"));
				AddDataItemEntry(dataItems, "Postal code", streetAddress.Postleitzahl);
				AddDataItemEntry(dataItems, "City", streetAddress.Ort);
				AddDataItemEntry(dataItems, "Street", streetAddress.Strasse);
				AddDataItemEntry(dataItems, "House number", streetAddress.Hausnummer);
				AddDataItemEntry(dataItems, "Addition", streetAddress.Anschriftenzusatz);
				AddDataItemEntry(dataItems, "Country code", streetAddress.Land.Wohnsitzlaendercode);
			}

			personalDataListViewWidget.Adapter = new DataListAdaper(this, dataItems);

			return personalDataView;

		}

		private View LoadInsuranceData(AllgemeineVersicherungsdaten insuranceData)
		{
			View insuranceDataView = inflater.Inflate(Resource.Layout.InsuranceDataTab, null);
			ListView insuranceDataListView = insuranceDataView.FindViewById<ListView>(Resource.Id.insuranceListView);

			List<DataItem> dataItems = new List<DataItem>();
			dataItems.Add(new DataItem.Section("Coverage"));
			// Coverage dates are listed as the raw strings from the record. Unlike the birthdate,
			// they are not reformatted.
			AddDataItemEntry(dataItems, "Start date", insuranceData.Versicherter.Versicherungsschutz.Beginn);
			AddDataItemEntry(dataItems, "Expiry date", insuranceData.Versicherter.Versicherungsschutz.Ende);

			AllgemeineVersicherungsdaten.VersicherterInfo.VersicherungsschutzInfo.KostentraegerInfo provider =
					insuranceData.Versicherter.Versicherungsschutz.Kostentraeger;
			if (provider != null)
			{
				dataItems.Add(new DataItem.Section("Provider"));
				AddDataItemEntry(dataItems, "Identifier", provider.Kostentraegerkennung.ToString());
				AddDataItemEntry(dataItems, "Country code", provider.Kostentraegerlaendercode);
				AddDataItemEntry(dataItems, "Name", provider.Name);
			}
			AllgemeineVersicherungsdaten.VersicherterInfo.VersicherungsschutzInfo.KostentraegerInfo.AbrechnenderKostentraegerInfo settlementProvider =
					insuranceData.Versicherter.Versicherungsschutz.Kostentraeger?.AbrechnenderKostentraeger;
			if (settlementProvider != null)
			{
				dataItems.Add(new DataItem.Section("Settlement provider"));
				AddDataItemEntry(dataItems, "Identifier", settlementProvider.Kostentraegerkennung.ToString());
				AddDataItemEntry(dataItems, "Country code", settlementProvider.Kostentraegerlaendercode);
				AddDataItemEntry(dataItems, "Name", settlementProvider.Name);
			}

			// This header is always added, even when both of its entries are null and therefore
			// skipped.
			dataItems.Add(new DataItem.Section("Additional info"));
			AddDataItemEntry(dataItems, "Insurant type", insuranceData.Versicherter.Zusatzinfos.ZusatzinfosGKV.Versichertenart);
			AddDataItemEntry(dataItems, "WOP", insuranceData.Versicherter.Zusatzinfos.ZusatzinfosGKV.ZusatzinfosAbrechnungGKV.WOP);

			AllgemeineVersicherungsdaten.VersicherterInfo.ZusatzinfosInfo.ZusatzinfosGKVInfo.ZusatzinfosAbrechnungGKVInfo.KostenerstattungInfo reimbursements =
					insuranceData.Versicherter.Zusatzinfos.ZusatzinfosGKV.ZusatzinfosAbrechnungGKV.Kostenerstattung;
			// Reimbursement flags are shown as the text from ToString on each value, inside a
			// section that appears only when the record holds them.
			if (reimbursements != null)
			{
				dataItems.Add(new DataItem.Section("Reimbursement"));
				AddDataItemEntry(dataItems, "Medical treatment", reimbursements.AerztlicheVersorgung.ToString());
				AddDataItemEntry(dataItems, "Dental treatment", reimbursements.ZahnaerztlicheVersorgung.ToString());
				AddDataItemEntry(dataItems, "Inpatient area", reimbursements.StationaererBereich.ToString());
				AddDataItemEntry(dataItems, "Authorized services", reimbursements.VeranlassteLeistungen.ToString());
			}

			insuranceDataListView.Adapter = new DataListAdaper(this, dataItems);

			return insuranceDataView;
		}

		/// <summary>
		/// Adapter over the DataItem list built by the two Load methods. GetView inflates a new row
		/// on every call instead of reusing convertView, so a section row is never handed an entry
		/// layout or the reverse.
		/// </summary>
		public class DataListAdaper : ArrayAdapter<DataItem>
		{
			private Context mContext { set; get; }
			private List<DataItem> mList { set; get; }

			public DataListAdaper(Context context, List<DataItem> list) : base(context, Resource.Layout.ListItemDataEntry, list)
			{
				mContext = context;
				mList = list;
			}


			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				var mItem = mList[position];
				// Sections have only a title. Entries also fill text_value, through a cast that
				// the isSection result makes valid.
				if (mList[position].isSection())
				{
					convertView = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListItemDataSection, parent, false);
				}
				else
				{
					convertView = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListItemDataEntry, parent, false);
					convertView.FindViewById<TextView>(Resource.Id.text_value).SetText(((DataItem.Entry)mItem).GetValue(), TextView.BufferType.Normal);
				}
				convertView.FindViewById<TextView>(Resource.Id.text_title).SetText(mItem.GetTitle(), TextView.BufferType.Normal);

				return convertView;
			}

			/// <summary>
			/// Together with IsEnabled, this makes section headers not selectable or clickable,
			/// while entry rows remain enabled.
			/// </summary>
			public override bool AreAllItemsEnabled()
			{
				return false;
			}

			public override bool IsEnabled(int position)
			{
				return !mList[position].isSection();
			}
		}




		/// <summary>
		/// The private constructor means only the nested Section and Entry classes can derive from
		/// DataItem. That is why isSection alone decides the cast to Entry in GetView.
		/// </summary>
		public abstract class DataItem
		{
			public string Title;

			private DataItem(string title)
			{
				Title = title;
			}

			public string GetTitle()
			{
				return Title;
			}
			public class Section : DataItem
			{
				public Section(string title) : base(title)
				{

				}
				public override bool isSection()
				{
					return true;
				}
			}
			public class Entry : DataItem
			{
				public string Value;
				/// <summary>
				/// AddDataItemEntry always passes a value, so rows added through it never use the
				/// "-" default.
				/// </summary>
				public Entry(string title, String value = "-") : base(title)
				{
					Value = value;
				}
				public override bool isSection()
				{
					return false;
				}
				public String GetValue()
				{
					return Value;
				}
			}
			public abstract bool isSection();
		}

		/// <summary>
		/// Drops null values so that absent card fields produce no row. An empty string is still
		/// added as an entry with a blank value.
		/// </summary>
		private void AddDataItemEntry(List<DataItem> list, string title, string value)
		{

			if (value != null)
				list.Add(new DataItem.Entry(title, value));

		}
	}
}
