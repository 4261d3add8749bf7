/*
 * Supplies the cipher used during fingerprint authentication. BuildCryptoObject wraps a cipher
 * from CreateCipher, which gets an AES key from the Android keystore through GetKey, and CreateKey
 * makes that key when it is absent. The key is generated for CBC with PKCS7 padding and requires
 * user authentication, and the cipher is initialised for encryption. If the key was permanently
 * invalidated, its entry is deleted and the cipher is built once more with a fresh key.
 */
using Android.App;
using Android.Hardware.Fingerprints;
using Android.OS;
using Android.Security.Keystore;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Lang;
using Java.Security;
using Java.Security.Spec;
using Javax.Crypto;
using Javax.Crypto.Spec;


namespace labGate_mobile.Android
{
    /// <summary>
    /// Creates a cipher (and automatically creates a key if needed) to be used
    /// for a crypto operation during fingerprint authentication.
    /// </summary>
    public class CryptoObjectHelper
    {
        static readonly string TAG = "X:" + typeof(CryptoObjectHelper).Name;
        static readonly string KEY_NAME = "telvenor.labGate.fingerprint_key";

        static readonly string KEYSTORE_NAME = "AndroidKeyStore";
        static readonly string KEY_ALGORITHM = KeyProperties.KeyAlgorithmAes;
        static readonly string BLOCK_MODE = KeyProperties.BlockModeCbc;
        static readonly string ENCRYPTION_PADDING = KeyProperties.EncryptionPaddingPkcs7;
        /// <summary>
        /// The transformation must name the same block mode and padding that CreateKey generates
        /// the key with, or initialising the cipher with that key fails.
        /// </summary>
        static readonly string TRANSFORMATION = KEY_ALGORITHM + "/" + BLOCK_MODE + "/" + ENCRYPTION_PADDING;

        readonly KeyStore _keystore;

        public CryptoObjectHelper()
        {
            _keystore = KeyStore.GetInstance(KEYSTORE_NAME);
            // The keystore must be loaded before it can be queried; the Android keystore takes no
            // input stream, hence null.
            _keystore.Load(null);
        }

        public FingerprintManager.CryptoObject BuildCryptoObject()
        {
            return new FingerprintManager.CryptoObject(CreateCipher());
        }

        /// <summary>
        /// retry limits recovery to one attempt. The first invalidation deletes the key and
        /// recurses with retry false, which makes GetKey create a new key. A second invalidation
        /// only logs and returns the cipher without Init.
        /// </summary>
        private Cipher CreateCipher(bool retry = true)
        {
            IKey key = GetKey();
            Cipher cipher = Cipher.GetInstance(TRANSFORMATION);
            try
            {
                if (key != null)
                    cipher.Init(CipherMode.EncryptMode, key);
            }
            catch (global::Android.Security.Keystore.KeyPermanentlyInvalidatedException e)
            {
                Log.Debug(TAG, "The key was invalidated, creating a new key.");
                _keystore.DeleteEntry(KEY_NAME);
                if (retry)
                {
                    // The cipher built with the new key is returned in place of the one whose Init
                    // failed.
                    return CreateCipher(false);
                }
                else
                {
                    ActivityExtender.ExtendedDebugOut(string.Format("Could not create the cipher for fingerprint authentication. \n {0}", e));
                    
                }
            }
            return cipher;
        }

        private IKey GetKey()
        {
            // A key is created only when no entry exists under KEY_NAME, so every later call
            // reuses the same key until the entry is deleted.
            if (!_keystore.IsKeyEntry(KEY_NAME))
            {
                CreateKey();
            }
            return _keystore.GetKey(KEY_NAME, null);
        }

        private void CreateKey()
        {
            KeyGenerator keyGen = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, KEYSTORE_NAME);
            KeyGenParameterSpec spec = new KeyGenParameterSpec.Builder(KEY_NAME, KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                .SetBlockModes(BLOCK_MODE)
                .SetEncryptionPaddings(ENCRYPTION_PADDING)
                .SetUserAuthenticationRequired(true)
                .Build();
            try 
            {
                keyGen.Init(spec);
                keyGen.GenerateKey();
            } catch (Java.Security.InvalidAlgorithmParameterException e) 
            {
                ActivityExtender.ExtendedDebugOut(e.Message);
            }
            Log.Debug(TAG, "New key created for fingerprint authentication.");
        }
    }
}
