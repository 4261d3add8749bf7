// Stand-in of the Android platform: Android.Net.Uri, Manifest/Resource constants, input methods, keystore and crypto, Java.IO.File, AndroidX content helpers, resource designer support.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Security;
using Java.Security.Spec;
using StandIn;

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        /// <summary>
        /// View and flags are ignored and the call always succeeds, whereas Android returns false
        /// when the view isn't the one the input method serves.
        /// </summary>
        readonly string uri;
        Uri(string uri) { this.uri = uri; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public string Scheme { get { int i = uri.IndexOf(':'); return i > 0 ? uri.Substring(0, i) : null; } }
        public override string ToString() => uri;
    }
}

namespace Android
{
    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string UseFingerprint = "android.permission.USE_FINGERPRINT";
        }
    }

    /// <summary>The platform's resource ids.</summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
        }
    }
}

namespace Android.Preferences { public sealed class PreferenceManager { } }
namespace Android.Telephony.Mbms { public sealed class MbmsErrors { } }
namespace Android.Webkit { public sealed class MimeTypeMap { } }

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }

    /// <summary>The soft keyboard: shown or not.</summary>
    public sealed class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager() { }
        public bool IsActive { get; private set; }
        public bool ShowSoftInput(View view, ShowFlags flags) { IsActive = true; return true; }
        /// <summary>
        /// Token and flags are ignored, so ImplicitOnly also hides a keyboard shown with Forced,
        /// which Android would leave up.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { bool was = IsActive; IsActive = false; return was; }
    }
}

namespace Android.Security.Keystore
{
    public static class KeyProperties
    {
        public const string KeyAlgorithmAes = "AES";
        public const string BlockModeCbc = "CBC";
        public const string EncryptionPaddingPkcs7 = "PKCS7Padding";
    }

    [Flags] public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4, Verify = 8 }

    public sealed class KeyGenParameterSpec : Java.Lang.Object, IAlgorithmParameterSpec
    {
        public string KeystoreAlias { get; private set; }
        public KeyStorePurpose Purposes { get; private set; }
        public string[] BlockModes { get; private set; } = new string[0];
        public string[] EncryptionPaddings { get; private set; } = new string[0];
        public bool IsUserAuthenticationRequired { get; private set; }

        public sealed class Builder
        {
            readonly KeyGenParameterSpec spec = new KeyGenParameterSpec();
            public Builder(string keystoreAlias, KeyStorePurpose purposes) { spec.KeystoreAlias = keystoreAlias; spec.Purposes = purposes; }
            public Builder SetBlockModes(params string[] blockModes) { spec.BlockModes = blockModes; return this; }
            public Builder SetEncryptionPaddings(params string[] paddings) { spec.EncryptionPaddings = paddings; return this; }
            public Builder SetUserAuthenticationRequired(bool required) { spec.IsUserAuthenticationRequired = required; return this; }
            /// <summary>
            /// Returns the same spec each time, so later setters change specs already built;
            /// Android's builder makes a new one per Build.
            /// </summary>
            public KeyGenParameterSpec Build() => spec;
        }
    }

    public class KeyPermanentlyInvalidatedException : InvalidKeyException
    {
        public KeyPermanentlyInvalidatedException(string message) : base(message) { }
    }
}

namespace Java.Security.Spec
{
    public interface IAlgorithmParameterSpec : IJavaObject { }
}

namespace Java.Security
{
    public interface IKey : IJavaObject
    {
        string Algorithm { get; }
    }

    public class GeneralSecurityException : Java.Lang.Exception
    {
        public GeneralSecurityException(string message) : base(message) { }
    }

    public class InvalidKeyException : GeneralSecurityException
    {
        public InvalidKeyException(string message) : base(message) { }
    }

    public class InvalidAlgorithmParameterException : GeneralSecurityException
    {
        public InvalidAlgorithmParameterException(string message) : base(message) { }
    }

    /// <summary>The phone's key store ("AndroidKeyStore"): keys by alias, kept while the phone runs.</summary>
    public class KeyStore : Java.Lang.Object
    {
        internal static readonly Dictionary<string, IKey> AndroidKeys = new Dictionary<string, IKey>();
        KeyStore() { }

        public static KeyStore GetInstance(string type)
        {
            // Only the AndroidKeyStore type exists here, where Java also offers other types.
            if (type != "AndroidKeyStore") throw new GeneralSecurityException(type + " KeyStore not available");
            return new KeyStore();
        }

        /// <summary>
        /// Does nothing, and nothing needs it first; Java's KeyStore throws KeyStoreException on
        /// lookups until Load runs.
        /// </summary>
        public void Load(ILoadStoreParameter param) { }
        public bool IsKeyEntry(string alias) { lock (AndroidKeys) return AndroidKeys.ContainsKey(alias); }
        public IKey GetKey(string alias, char[] password) { lock (AndroidKeys) return AndroidKeys.TryGetValue(alias, out var k) ? k : null; }
        public void DeleteEntry(string alias) { lock (AndroidKeys) AndroidKeys.Remove(alias); }

        public interface ILoadStoreParameter : IJavaObject { }
    }
}

namespace Javax.Crypto
{
    public interface ISecretKey : IKey { }

    /// <summary>A key kept inside the key store with the spec it was made for.</summary>
    sealed class StoredKey : Java.Lang.Object, ISecretKey
    {
        internal StoredKey(string algorithm, Android.Security.Keystore.KeyGenParameterSpec spec) { Algorithm = algorithm; Spec = spec; }
        public string Algorithm { get; }
        internal Android.Security.Keystore.KeyGenParameterSpec Spec { get; }
    }

    public sealed class KeyGenerator : Java.Lang.Object
    {
        readonly string algorithm;
        Android.Security.Keystore.KeyGenParameterSpec spec;
        KeyGenerator(string algorithm) { this.algorithm = algorithm; }

        /// <summary>
        /// Provider and algorithm go unchecked, where Java throws for unknown ones.
        /// </summary>
        public static KeyGenerator GetInstance(string algorithm, string provider) => new KeyGenerator(algorithm);

        public void Init(IAlgorithmParameterSpec @params)
        {
            spec = @params as Android.Security.Keystore.KeyGenParameterSpec ?? throw new InvalidAlgorithmParameterException("Unsupported params: " + @params);
        }

        /// <summary>Makes the key and stores it in the key store under the spec's alias.</summary>
        public ISecretKey GenerateKey()
        {
            var key = new StoredKey(algorithm, spec);
            lock (KeyStore.AndroidKeys) KeyStore.AndroidKeys[spec.KeystoreAlias] = key;
            return key;
        }
    }

    public enum CipherMode { EncryptMode = 1, DecryptMode = 2 }

    public sealed class Cipher : Java.Lang.Object
    {
        readonly string[] transformation;
        Cipher(string transformation) { this.transformation = transformation.Split('/'); }

        public static Cipher GetInstance(string transformation) => new Cipher(transformation);
        public CipherMode Mode { get; private set; }

        /// <summary>The key must be made for this cipher's algorithm, block mode and padding.</summary>
        public void Init(CipherMode opmode, IKey key)
        {
            // Only algorithm, block mode and padding are compared; Android's key store also checks
            // the key's purposes and user authentication at init.
            if (key is StoredKey k && (k.Algorithm != transformation[0]
                || transformation.Length > 1 && !k.Spec.BlockModes.Contains(transformation[1])
                || transformation.Length > 2 && !k.Spec.EncryptionPaddings.Contains(transformation[2])))
                throw new InvalidKeyException("Incompatible key for " + string.Join("/", transformation));
            Mode = opmode;
        }
    }
}

namespace Javax.Crypto.Spec
{
    public sealed class IvParameterSpec : Java.Lang.Object, IAlgorithmParameterSpec
    {
        public IvParameterSpec(byte[] iv) { Iv = iv; }
        public byte[] Iv { get; }
    }
}

namespace Java.IO
{
    /// <summary>A path on the phone (folders under Phone.DataDirectory).</summary>
    public class File : Java.Lang.Object
    {
        static readonly Random random = new Random();
        public File(string pathname) { Path = pathname; }
        public File(File parent, string child) { Path = System.IO.Path.Combine(parent.Path, child); }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path);

        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        /// <summary>
        /// This and the three setters only report whether the path exists; no permission is read or
        /// changed, unlike Java.
        /// </summary>
        public bool CanRead() => Exists();
        public bool SetReadable(bool readable) => Exists();
        public bool SetWritable(bool writable) => Exists();
        public bool SetExecutable(bool executable) => Exists();

        public bool Mkdir()
        {
            if (Exists() || !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(AbsolutePath))) return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(Path)) System.IO.File.Delete(Path);
                else if (System.IO.Directory.Exists(Path)) System.IO.Directory.Delete(Path);
                else return false;
                return true;
            }
            catch (System.IO.IOException) { return false; }
        }

        /// <summary>An empty new file prefix + random number + suffix (".tmp" when null) in directory.</summary>
        public static File CreateTempFile(string prefix, string suffix, File directory)
        {
            // Java takes a null directory as the default temporary folder; here one must be given.
            if (prefix.Length < 3) throw new ArgumentException("Prefix string too short");
            string path;
            lock (random)
                do path = System.IO.Path.Combine(directory.Path, prefix + (long)(random.NextDouble() * long.MaxValue) + (suffix ?? ".tmp"));
                while (System.IO.File.Exists(path));
            System.IO.File.WriteAllBytes(path, new byte[0]);
            return new File(path);
        }

        public override string ToString() => Path;
    }
}

namespace AndroidX.Core.Content
{
    public class FileProvider : Java.Lang.Object
    {
        /// <summary>content://authority/ + the file's path below the phone's data folder.</summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            // Context and the provider's configured paths are ignored: the path below the data
            // folder is used, whereas AndroidX names each configured root.
            var rel = System.IO.Path.GetRelativePath(Phone.DataDirectory, file.AbsolutePath);
            if (rel.StartsWith("..")) throw new ArgumentException("Failed to find configured root that contains " + file.Path);
            return Android.Net.Uri.Parse("content://" + authority + "/" + rel.Replace('\\', '/'));
        }
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static class ResourcesCompat
    {
        public static Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable(id);
    }
}

namespace AndroidX.Annotations
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class MainThreadAttribute : Attribute { }
}

namespace Android.Runtime
{
    /// <summary>Names the app's generated Resource class (for id &lt;-&gt; name).</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        /// <summary>Library ids need no renumbering here: one designer, const ids.</summary>
        public static void UpdateIdValues() { }
    }
}
