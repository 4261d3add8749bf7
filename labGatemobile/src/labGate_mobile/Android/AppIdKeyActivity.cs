/*
 * Finds an attached USB card reader, gets permission for it, opens it, reads the health card's
 * personal and insurance records and hands them to AppIdDataActivity. The reader comes from a USB
 * attach intent when one launched or was re-delivered to the activity, and otherwise from the
 * first reader the library lists. handleReader requests permission and returns when it is missing;
 * the broadcast reply reaches OnPermissionReceived, which calls handleReader again. Once the
 * reader is open, ReadHealthCard runs right away or on each card-insert event, converts the raw
 * bytes to XML, parses them into model objects, and passes them on as JSON in an intent.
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
using telvenor.connection.device.eHealthTerminal.Data;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
	/// <summary>
	/// SingleTop means a USB attach that arrives while this activity is on top goes to OnNewIntent
	/// rather than starting another instance. The metadata limits attach intents to the devices
	/// listed in the device_filter resource.
	/// </summary>
	[Activity(Label = "AppIdKeyActivity", LaunchMode = global::Android.Content.PM.LaunchMode.SingleTop, Theme = "@style/AppTheme")]
	[MetaData("android.hardware.usb.action.USB_DEVICE_ATTACHED", Resource = "@xml/device_filter")]
	[IntentFilter(new[] { "android.intent.action.VIEW" }, Categories = new[] { "android.intent.category.LAUNCHER" })]
	[IntentFilter(new[] { "android.hardware.usb.action.USB_DEVICE_ATTACHED" })]

	public class AppIdKeyActivity : MenueActivity, UsbReceiver.Callbacks
	{
		private ILogger Logger = LoggingFactory.GetLogger(typeof(AppIdKeyActivity));

		private UsbDevice usbDevice;
		private UsbReceiver usbReceiver;
		internal Com.Seltavan.Android.Id100.Library.UsbReader cardReader;
		private ProgressBar progBar1;
		private UsbManager manager;
		private Context Context;


		public AppIdKeyActivity()
		{
			this.Context = this;
		}

		// Runs after SetActionBarButton has been given the layout that contains progBar1, and must
		// stay in that order.
		private void init()
		{
			progBar1 = FindViewById<ProgressBar>(Resource.Id.progBar1);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetActionBarButton(Resource.Layout.AppIdKeyDemoLayout);

			var actionBar = ActionBar;
			actionBar.SetHomeButtonEnabled(true);
			actionBar.SetDisplayHomeAsUpEnabled(true);

			init();
			progBar1.Visibility = ViewStates.Visible;
			ActivityExtender.ExtendedDebugOut("Initialize Manager and Receiver");
			manager = (UsbManager)GetSystemService(UsbService);
			usbReceiver = new UsbReceiver(this);
			// The device list is only logged here. The reader itself is chosen below.
			IDictionary<string, UsbDevice> deviceList = manager.DeviceList;
			Logger.Debug("USB-Device List: " + deviceList.Count.ToString());
			foreach (string name in deviceList.Keys)
			{
				Logger.Debug("USB " + name);
			}

			var filter = new IntentFilter();
			filter.AddAction(UsbManager.ActionUsbDeviceDetached);
			// Unlike AppIdDataActivity, this activity also listens for the permission action,
			// because handleReader sends its permission request with a broadcast of that action.
			filter.AddAction(UsbReceiver.ACTION_USB_PERMISSION);
			RegisterReceiver(usbReceiver, filter);

			usbDevice = (UsbDevice)Intent.GetParcelableExtra(UsbManager.ExtraDevice);

			ActivityExtender.ExtendedDebugOut("Check if USB Device is null");
			if (usbDevice != null)
			{
				cardReader = new Com.Seltavan.Android.Id100.Library.UsbReader(usbDevice);
				if (cardReader != null)
				{
					ActivityExtender.ExtendedDebugOut("Device is not null and start handleReader");
					handleReader(false);
				}

			}
			else
			{
				// Path taken when the activity starts without an attach extra, for example from
				// the launcher. Only the first reader the library returns is used, and any others
				// are ignored.
				IList<Com.Seltavan.Android.Id100.Library.UsbReader> cardReaders =
					Com.Seltavan.Android.Id100.Library.UsbReader.GetUsbReaders(this);
				ActivityExtender.ExtendedDebugOut("Reinitialize reader");
				if (cardReaders.Count > 0)
				{
					cardReader = cardReaders[0];
					ActivityExtender.ExtendedDebugOut("Try to handle reader");
					handleReader(false);
				}
				else
				{
					Toast.MakeText(this, "Please attach a reader ...", ToastLength.Short).Show();
				}

			}
			if (cardReader != null) cardReader.LogLevel = (int)LogPriority.Debug;

		}

		protected override void OnResume()
		{
			base.OnResume();
			Logger.Debug("OnResume");
			manager = (UsbManager)GetSystemService(UsbService);
			IDictionary<string, UsbDevice> deviceList = manager.DeviceList;
			Logger.Debug("USB-Device List: " + deviceList.Count.ToString());
			foreach (string name in deviceList.Keys)
			{
				Logger.Debug("USB " + name);
			}
			// GetAccessoryList can return null when there are no accessories, hence the
			// empty-array fallback before the count is logged.
			UsbAccessory[] accessories = manager.GetAccessoryList() ?? new UsbAccessory[0];
			Logger.Debug("USB-Accessory List: " + accessories.Length.ToString());
			foreach (UsbAccessory acc in accessories)
			{
				Logger.Debug("USB " + acc.ToString());
			}
			// Reopens the reader closed in OnPause, provided permission is still held. Failures
			// are only logged.
			if (cardReader != null && manager.HasPermission(cardReader.Device))
			{
				try
				{
					cardReader.Open(this);
				}
				catch (Exception ex) { Logger.Debug(ex.ToString()); }
			}
		}

		// Replaces the current reader with one for the newly attached device. handleReader(true)
		// opens it without reading straight away and leaves the read to the card-insert event.
		protected override void OnNewIntent(Intent intent)
		{
			UsbDevice device = (UsbDevice)intent.GetParcelableExtra(UsbManager.ExtraDevice);
			if (device != null)
			{
				cardReader = new Com.Seltavan.Android.Id100.Library.UsbReader(device);
				if (cardReader != null)
				{
					handleReader(true);
				}
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
			if (cardReader != null)
			{
				cardReader.Close();
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (usbReceiver != null)
			{
				this.UnregisterReceiver((BroadcastReceiver)usbReceiver);
			}
		}

		// Unlike AppIdDataActivity, this activity stays open after a detach and prompts for a
		// reader, which a later attach intent brings in through OnNewIntent.
		public void OnDeviceDetached(UsbDevice device)
		{
			if (cardReader != null && cardReader.Device.Equals(device))
			{
				cardReader.Close();
				cardReader = null;
				Toast.MakeText(this, "Please attach a reader!", ToastLength.Short).Show();
			}
		}

		public void OnPermissionReceived(UsbDevice device, bool granted)
		{
			// Only the answer for the current reader's device is acted on. A grant runs
			// handleReader again, which now passes the permission check, opens the reader and
			// reads the card.
			if (cardReader != null && cardReader.Device.Equals(device))
			{
				if (granted)
				{
					handleReader(false);
				}
				else
				{
					Toast.MakeText(this, "Permission denied", ToastLength.Short).Show();
				}
			}
		}

		// deviceAttached set to true skips the immediate read, so only a card-insert event
		// triggers ReadHealthCard.
		private void handleReader(bool deviceAttached)
		{

			if (!manager.HasPermission(cardReader.Device))
			{
				ActivityExtender.ExtendedDebugOut("Manager doesn't have permissions");
				// The pending broadcast carries ACTION_USB_PERMISSION, which usbReceiver is
				// registered for. After this return nothing further happens until
				// OnPermissionReceived is called.
				PendingIntent permissionIntent = PendingIntent.GetBroadcast(
						this, 0, new Intent(UsbReceiver.ACTION_USB_PERMISSION), 0);
				manager.RequestPermission(cardReader.Device, permissionIntent);
				return;
			}
			try
			{
				ActivityExtender.ExtendedDebugOut("Try open Card Reader");
				cardReader.Open(this);
			}
			catch (Exception ex)
			{
				Logger.Debug(ex.ToString());
				RunOnUiThread(() =>
				{
					Toast.MakeText(this, "Failed to open reader!", ToastLength.Short).Show();
				});
				return;
			}
			ActivityExtender.ExtendedDebugOut("AddOnCardEventListener added");
			// A card insert reads the card from within the event handler, and the toasts inside
			// ReadHealthCard are posted with RunOnUiThread. Event kinds other than none and
			// inserted are ignored.
			cardReader.CardEvent += (sender, e) =>
			{
				int p1 = e.P1;
				Logger.Debug("CardEvent " + p1.ToString());

				switch (p1)
				{
					case Com.Seltavan.Android.Id100.Library.UsbReader.CardEventNone:
						RunOnUiThread(() =>
						{
							Toast.MakeText(this, "Please insert a card", ToastLength.Short).Show();
						});
						break;
					case Com.Seltavan.Android.Id100.Library.UsbReader.CardEventInserted:
						ReadHealthCard();
						break;
					default:
						break;
				}
			};
			if (!deviceAttached)
			{
				ActivityExtender.ExtendedDebugOut("Call for ReadHealthCard");
				ReadHealthCard();
			}
		}


		// Each step can fail. Every failure posts a toast and returns before AppIdDataActivity is
		// started, so the progress bar stays visible in those cases.
		public void ReadHealthCard()
		{
			Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper healthCardHelper = new
				Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper(this, cardReader);

			ActivityExtender.ExtendedDebugOut("Read personal data");
			byte[] personalData = healthCardHelper.ReadPersonalData();
			if (personalData == null)
			{
				// ErrorCode is read only after a null result, to choose between a missing card, an
				// unsupported card and any other failure.
				switch (healthCardHelper.ErrorCode)
				{
					case Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper.ErrorCodeNoCardPresent:
						RunOnUiThread(() =>
						{
							Toast.MakeText(this,
							"Please insert a card ...",
							ToastLength.Short).Show();
						});
						break;
					case Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper.ErrorCodeInvalidCard:
						RunOnUiThread(() =>
						{
							Toast.MakeText(this,
							"Card not supported!",
							ToastLength.Short).Show();
						});
						break;
					default:
						RunOnUiThread(() =>
						{
							Toast.MakeText(this,
							"Failed to read health card!",
							ToastLength.Short).Show();
						});
						break;
				}
				return;
			}
			string personalDataXML = eGKHelper.ParseAsXmlString(personalData, 2);
			Logger.Debug("PersonalData XML String parsed: " + (personalDataXML != null));
			if (personalDataXML == null)
			{
				RunOnUiThread(() =>
				{
					Toast.MakeText(this,
						"Failed to parse data!",
						ToastLength.Short).Show();
				});
				return;

			}

			byte[] insuranceData = healthCardHelper.ReadInsuranceData();
			if (insuranceData == null)
			{
				switch (healthCardHelper.ErrorCode)
				{
					case Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper.ErrorCodeNoCardPresent:
						RunOnUiThread(() =>
						{
							Toast.MakeText(this,
							"Please insert a card ...",
							ToastLength.Short).Show();
						});
						break;
					case Com.Seltavan.Android.Id100.Library.Health.HealthCardHelper.ErrorCodeInvalidCard:
						RunOnUiThread(() =>
						{
							Toast.MakeText(this,
							"Card not supported!",
							ToastLength.Short).Show();
						});
						break;
					default:
						RunOnUiThread(() =>
						{
							Toast.MakeText(this,
							"Failed to read health card!",
							ToastLength.Short).Show();
						});
						break;
				}
				return;
			}
			string insuranceDataXML = eGKHelper.ParseAsXmlString(insuranceData, 8);
			Logger.Debug("InsuranceData XML String parsed: " + (insuranceDataXML != null));
			if (insuranceDataXML == null)
			{
				RunOnUiThread(() =>
				{
					Toast.MakeText(this,
						"Failed to parse data!",
						ToastLength.Short).Show();
				});

				return;
			}
			eGK eGK = new eGK();
			// parse takes the insurance XML first and the personal XML second.
			eGK.parse(insuranceDataXML, personalDataXML);

			PersoenlicheVersichertendaten personalDataObject = eGK.PersoenlicheVersichertendaten;

			AllgemeineVersicherungsdaten insuranceDataObject = eGK.AllgemeineVersicherungsdaten;
			// Both records travel to the next activity as JSON strings in intent extras, with
			// the names of their concrete types to deserialize them with.
			string insuranceJson = Newtonsoft.Json.JsonConvert.SerializeObject(insuranceDataObject);
			Logger.Debug("InsuranceData Json from XML created");
			if (insuranceDataObject != null)
			{
				Logger.Debug("InsuranceData object created");
			}
			else
			{
				RunOnUiThread(() =>
				{
					Toast.MakeText(this,
						"Failed to parse data!",
						ToastLength.Short).Show();
				});

				return;
			}

			string personalJson = Newtonsoft.Json.JsonConvert.SerializeObject(personalDataObject);
			Logger.Debug("PersonalData Json from XML created");
			if (personalDataObject != null)
			{
				Logger.Debug("PersonalData object created");
			}
			else
			{
				RunOnUiThread(() =>
				{
					Toast.MakeText(this,
						"Failed to parse data!",
						ToastLength.Short).Show();
				});

				return;
			}

			// The reader goes along as a parcelable extra, which AppIdDataActivity casts back and
			// opens. The assembly-qualified type names let Type.GetType resolve the concrete types
			// there.
			Intent intent = new Intent(this, typeof(AppIdDataActivity));
			intent.PutExtra(AppIdDataActivity.EXTRA_READER, cardReader);
			intent.PutExtra(AppIdDataActivity.EXTRA_PERSONAL_DATA, personalJson);
			intent.PutExtra(AppIdDataActivity.EXTRA_INSURANCE_DATA, insuranceJson);
			intent.PutExtra(AppIdDataActivity.EXTRA_PERSONAL_DATA + "_type", personalDataObject.GetType().AssemblyQualifiedName);
			intent.PutExtra(AppIdDataActivity.EXTRA_INSURANCE_DATA + "_type", insuranceDataObject.GetType().AssemblyQualifiedName);
			StartActivity(intent);
			// The progress bar is hidden only after the next activity has been started, and
			// RunOnUiThread makes this safe when ReadHealthCard runs from a card event.
			RunOnUiThread(() =>
			{
				progBar1.Visibility = ViewStates.Gone;
			});

			return;
		}
	}
}
