// Stand-in of Xamarin.Auth: Account and AccountStore, kept in a file in the phone's data folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Content;
using StandIn;

namespace Xamarin.Auth
{
	public class Account
	{
		public string Username { get; set; }
		public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string> ();
	}

	/// <summary>The accounts of each service; every call reads or writes the store file.</summary>
	public class AccountStore
	{
		static readonly object gate = new object ();

		AccountStore () { }

		public static AccountStore Create (Context context) => new AccountStore ();

		static string FilePath => Path.Combine (Phone.DataDirectory, "Xamarin.Auth.AccountStore.json");

		static Dictionary<string, List<Account>> Load () =>
			File.Exists (FilePath) ? JsonSerializer.Deserialize<Dictionary<string, List<Account>>> (File.ReadAllText (FilePath)) : new Dictionary<string, List<Account>> ();

		static void Store (Dictionary<string, List<Account>> all)
		{
			Directory.CreateDirectory (Phone.DataDirectory);
			File.WriteAllText (FilePath, JsonSerializer.Serialize (all));
		}

		public IEnumerable<Account> FindAccountsForService (string serviceId)
		{
			lock (gate)
				return Load ().TryGetValue (serviceId, out var list) ? list : new List<Account> ();
		}

		/// <summary>Saves the account, replacing a stored account of the same user name.</summary>
		public void Save (Account account, string serviceId)
		{
			lock (gate) {
				var all = Load ();
				if (!all.TryGetValue (serviceId, out var list))
					all [serviceId] = list = new List<Account> ();
				list.RemoveAll (a => a.Username == account.Username);
				list.Add (account);
				Store (all);
			}
		}

		public void Delete (Account account, string serviceId)
		{
			lock (gate) {
				var all = Load ();
				if (all.TryGetValue (serviceId, out var list) && list.RemoveAll (a => a.Username == account.Username) > 0)
					Store (all);
			}
		}
	}
}
