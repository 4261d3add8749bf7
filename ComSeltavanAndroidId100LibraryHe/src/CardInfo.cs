/*
 * Wraps the Java class com/seltavan/android/id100/library/health/CardInfo as a managed peer. Every
 * type lookup (class_ref, ThresholdClass, ThresholdType) goes through the one static _members
 * table, which names that Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Seltavan.Android.Id100.Library.Health
{
	/// <summary>
	///   Describes the card in the reader, as returned by HealthCardHelper.ReadCardInfo.
	/// </summary>
	[global::Android.Runtime.Register ("com/seltavan/android/id100/library/health/CardInfo", DoNotGenerateAcw=true)]
	public class CardInfo : global::Java.Lang.Object
	{
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor and it is protected, so managed code gets a CardInfo only
		/// when a Java call returns one.
		/// </summary>
		protected CardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/seltavan/android/id100/library/health/CardInfo", typeof (CardInfo));
	}
}
