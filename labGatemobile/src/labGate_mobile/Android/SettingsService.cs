/*
 * Reads and writes typed settings in the app's private SharedPreferences file, which is named by
 * Settings.CurrentSettings.AppName. A single instance is created lazily by GetInstance. Each
 * getter opens the preferences and returns the stored value, or the given default when the key is
 * absent. Each setter writes one key and commits right away. Two settings have their own accessors
 * and defaults: showRefGraph defaults to true and ConfirmedAdvancedPDFOptions to false.
 * SettingsActivity opens the same file directly to read its fingerprint flag.
 */
using Android.App;
using System.Collections.Generic;
using Telvenor.Core.Service;
using Settings = labGate_mobile.Android.Resources.Services.Settings;

namespace labGate_mobile.Android
{
	class SettingsService : Resources.Services.Settings.IAndroidSettingsService
	{

		static Resources.Services.Settings.IAndroidSettingsService instance;

		/// <summary>
		/// The instance is created on the first call, and every later call returns that same
		/// object.
		/// </summary>
		public static Resources.Services.Settings.IAndroidSettingsService GetInstance()
		{
			if(instance == null)
				instance = new SettingsService();

			return instance;
		}

		static readonly string KEY_SHOWREFGRAPH = "showRefGraph";
		public void SetShowRefGraph(bool value)
		{
			SetSetting(KEY_SHOWREFGRAPH, value);
		}

		public bool GetShowRefGraph()
		{
			// With the default of true, the reference graph is on until the user turns it off.
			return GetSettingBoolean(KEY_SHOWREFGRAPH, true);
		}

		static readonly string KEY_ConfirmedAdvancedPDFOptions = "ConfirmedAdvancedPDFOptions";
		/// <summary>
		/// The default argument of true means a call without arguments records the confirmation.
		/// </summary>
		public void SetConfirmedAdvancedPDFOptions(bool value = true)
		{
			SetSetting(KEY_ConfirmedAdvancedPDFOptions, value);
		}

		public bool GetConfirmedAdvancedPDFOptions()
		{
			// Defaults to false, so nothing counts as confirmed until the setter has run.
			return GetSettingBoolean(KEY_ConfirmedAdvancedPDFOptions, false);
		}

		public string GetSettingString(string key, string defValue)
		{
			// The preferences are fetched again on every call rather than cached. As with any
			// SharedPreferences getter, reading a key that was stored under a different type
			// throws instead of returning the default.
			return Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).GetString(key, defValue);
		}

		public int GetSettingInt(string key, int defValue)
		{
			return Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).GetInt(key, defValue);
		}

		public bool GetSettingBoolean(string key, bool defValue)
		{
			return Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).GetBoolean(key, defValue);
		}

		public float GetSettingFloat(string key, float defValue)
		{
			return Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).GetFloat(key, defValue);
		}

		public long GetSettingLong(string key, long defValue)
		{
			return Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).GetLong(key, defValue);
		}

		public ICollection<string> GetSettingStringSet(string key, ICollection<string> defValue)
		{
			return Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).GetStringSet(key, defValue);
		}

		public void SetSetting(string key, string value)
		{
			// Commit writes the change before it returns, so a getter called right afterwards sees
			// the new value.
			global::Android.Content.ISharedPreferencesEditor edit = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).Edit();
			edit.PutString(key, value);
			edit.Commit();
		}

		public void SetSetting(string key, int value)
		{
			global::Android.Content.ISharedPreferencesEditor edit = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).Edit();
			edit.PutInt(key, value);
			edit.Commit();
		}
		public void SetSetting(string key, bool value)
		{
			global::Android.Content.ISharedPreferencesEditor edit = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).Edit();
			edit.PutBoolean(key, value);
			edit.Commit();
		}
		public void SetSetting(string key, float value)
		{
			global::Android.Content.ISharedPreferencesEditor edit = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).Edit();
			edit.PutFloat(key, value);
			edit.Commit();
		}
		public void SetSetting(string key, long value)
		{
			global::Android.Content.ISharedPreferencesEditor edit = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).Edit();
			edit.PutLong(key, value);
			edit.Commit();
		}
		public void SetSetting(string key, ICollection<string> value)
		{
			global::Android.Content.ISharedPreferencesEditor edit = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, global::Android.Content.FileCreationMode.Private).Edit();
			// The string-set overload stores the collection under the key in the same way,
			// replacing any previous set.
			edit.PutStringSet(key, value);
			edit.Commit();
		}
	}





}
