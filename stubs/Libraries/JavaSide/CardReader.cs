// Stand-in of the card-reader library's Java side (com.seltavan.android.id100.library: UsbReader, health.HealthCardHelper, health.CardInfo) over one card reader device with a health card (eGK) built from HealthCard/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Hardware.Usb;
using Android.Util;

namespace StandIn
{
	/// <summary>
	/// The card reader device that <c>usb attach</c> plugs in, with its one card slot. A health card holds
	/// EF.PD (2-byte length, then the gzip-compressed personal data XML) and EF.VD (8 bytes of offsets:
	/// start/end of VD, start/end of the empty GVD, then the gzip-compressed insurance data XML).
	/// </summary>
	public static class CardReader
	{
		internal const int CardEventNone = 0, CardEventInserted = 1;

		internal sealed class Card { public byte [] PersonalData, InsuranceData; }

		internal static Card Current { get; private set; }
		internal static readonly List<JavaSide.UsbReader> OpenReaders = new List<JavaSide.UsbReader> ();

		/// <summary>Inserts a health card (or, with false, a card without the health application); open readers get CARD_EVENT_INSERTED on this thread.</summary>
		public static void Insert (bool healthCard = true)
		{
			if (!healthCard)
				Current = new Card ();
			else {
				byte [] pd = Gzip ("PersoenlicheVersichertendaten"), vd = Gzip ("AllgemeineVersicherungsdaten");
				Current = new Card {
					PersonalData = Header (pd.Length).Concat (pd).ToArray (),
					InsuranceData = Header (8, 8 + vd.Length - 1, 8 + vd.Length, 8 + vd.Length - 1).Concat (vd).ToArray (),
				};
			}
			Fire (CardEventInserted);
		}

		/// <summary>Removes the card; open readers get CARD_EVENT_NONE.</summary>
		public static void Remove ()
		{
			Current = null;
			Fire (CardEventNone);
		}

		/// <summary>A fresh phone: no card, no open reader, no events.</summary>
		public static void Reset ()
		{
			Current = null;
			lock (OpenReaders)
				OpenReaders.Clear ();
		}

		static void Fire (int cardEvent)
		{
			JavaSide.UsbReader [] readers;
			lock (OpenReaders)
				readers = OpenReaders.ToArray ();
			foreach (var reader in readers)
				reader.Fire (cardEvent);
		}

		static byte [] Header (params int [] values) => values.SelectMany (v => new [] { (byte) (v >> 8), (byte) v }).ToArray ();

		static byte [] Gzip (string file)
		{
			using var xml = typeof (CardReader).Assembly.GetManifestResourceStream ("HealthCard." + file + ".xml");
			var packed = new MemoryStream ();
			using (var gzip = new GZipStream (packed, CompressionLevel.Optimal))
				xml.CopyTo (gzip);
			return packed.ToArray ();
		}
	}
}

namespace StandIn.JavaSide
{
	[JavaClass ("com/seltavan/android/id100/library/UsbReader")]
	public class UsbReader
	{
		readonly UsbDevice device;
		readonly List<object> listeners = new List<object> ();
		int logLevel;

		public UsbReader (UsbDevice device) { this.device = device; }

		static UsbManager Manager (Context context) => (UsbManager) context.GetSystemService (Context.UsbService);

		/// <summary>A reader for each attached USB device (the phone's only USB device is the card reader).</summary>
		public static List<object> getUsbReaders (Context context) => Manager (context).DeviceList.Values.Select (d => (object) new UsbReader (d)).ToList ();

		public UsbDevice getDevice () => device;

		public void setLogLevel (int level) => logLevel = level;

		void Trace (string message)
		{
			if (logLevel != 0 && logLevel <= (int) LogPriority.Debug)
				Log.Debug ("UsbReader", message);
		}

		internal bool IsOpen { get { lock (CardReader.OpenReaders) return CardReader.OpenReaders.Contains (this); } }

		public void open (Context context)
		{
			var manager = Manager (context);
			if (!manager.DeviceList.Values.Contains (device))
				throw new Java.Lang.Exception ("Reader not attached: " + device.DeviceName);
			if (!manager.HasPermission (device))
				throw new Java.Lang.Exception ("No permission for USB device " + device.DeviceName);
			lock (CardReader.OpenReaders)
				if (!CardReader.OpenReaders.Contains (this))
					CardReader.OpenReaders.Add (this);
			Trace ("open " + device.DeviceName);
		}

		public void close ()
		{
			lock (CardReader.OpenReaders)
				CardReader.OpenReaders.Remove (this);
			Trace ("close " + device.DeviceName);
		}

		public void addOnCardEventListener (object listener) { lock (listeners) listeners.Add (listener); }

		public void removeOnCardEventListener (object listener) { lock (listeners) listeners.Remove (listener); }

		internal void Fire (int cardEvent)
		{
			Trace ("card event " + cardEvent);
			object [] all;
			lock (listeners)
				all = listeners.ToArray ();
			foreach (var listener in all)
				JavaVM.Call (listener, "onCardEvent", "(Lcom/seltavan/android/id100/library/UsbReader;I)V", this, cardEvent);
		}
	}

	[JavaClass ("com/seltavan/android/id100/library/health/CardInfo")]
	public class CardInfo
	{
		public CardInfo (bool healthCard) { HealthCard = healthCard; }
		public bool HealthCard { get; }
	}

	[JavaClass ("com/seltavan/android/id100/library/health/HealthCardHelper")]
	public sealed class HealthCardHelper
	{
		const int ERROR_CODE_CONNECTION_FAILED = 1, ERROR_CODE_NO_CARD_PRESENT = 2, ERROR_CODE_INVALID_CARD = 3;

		readonly UsbReader reader;
		int errorCode;

		public HealthCardHelper (Context context, UsbReader reader) { this.reader = reader; }

		public int getErrorCode () => errorCode;

		public UsbReader getUsbReader () => reader;

		/// <summary>The card in the open reader, or null with the error code set.</summary>
		CardReader.Card Card ()
		{
			var card = CardReader.Current;
			errorCode = reader == null || !reader.IsOpen ? ERROR_CODE_CONNECTION_FAILED : card == null ? ERROR_CODE_NO_CARD_PRESENT : 0;
			return errorCode == 0 ? card : null;
		}

		public CardInfo readCardInfo () => Card () is CardReader.Card card ? new CardInfo (card.PersonalData != null) : null;

		byte [] Read (Func<CardReader.Card, byte []> file)
		{
			var card = Card ();
			if (card != null && card.PersonalData == null)
				errorCode = ERROR_CODE_INVALID_CARD;
			return errorCode == 0 ? (byte []) file (card).Clone () : null;
		}

		public byte [] readPersonalData () => Read (c => c.PersonalData);

		public byte [] readInsuranceData () => Read (c => c.InsuranceData);

		public void readPersonalData (object listener) => ReadAsync (readPersonalData, listener, "onPersonalDataRead");

		public void readInsuranceData (object listener) => ReadAsync (readInsuranceData, listener, "onInsuranceDataRead");

		void ReadAsync (Func<byte []> read, object listener, string onRead) => Task.Run (() => {
			var data = read ();
			if (data != null)
				JavaVM.Call (listener, onRead, "([B)V", data);
			else
				JavaVM.Call (listener, "onError", "(I)V", errorCode);
		});
	}
}
