/*
 * Encrypts and decrypts strings for the rest of the program using TripleDES in ECB mode, with a
 * key taken from the MD5 hash of a passphrase. The private Encrypt/Decrypt pair does the work and
 * reports failure through a ref flag. The public wrappers each pick one of the stored passphrases:
 * general data, cookies, or passwords. The extension-method pair also swaps Base64 symbols for
 * marker characters and back. A separate digit-to-letter substitution is kept in
 * OEncrypt/ODecrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
    public static class CC
    {
        /// <summary>
        /// Passphrase shared by EncryptData, DecryptData and both extension methods, so text
        /// encrypted by one of them decrypts with any of the others.
        /// </summary>
        private static string DKey = "YOUR_DATA_KEY";
        /// <summary>
        /// Marker characters that the extension Encrypt puts in place of '=', '+', '%', '?' and
        /// '&amp;', and that the extension Decrypt turns back before decoding.
        /// </summary>
        private static string Plus = "✠";
        private static string Equal = "☀";
        private static string Percent = "♠";
        private static string Question = "░";
        private static string Empercent = "♣"; 
        /// <summary>
        /// Passphrase used only to wrap the per-cookie key built in EncryptCookies.
        /// </summary>
        private static string CookiesKey = "YOUR_COOKIES_KEY";
        /// <summary>
        /// Older password passphrase, tried by DecryptPassword only after PwdKey2 fails.
        /// </summary>
        private static string PwdKey1 = "YOUR_PASSWORD_KEY_1";
        private static string PwdKey2 = "YOUR_PASSWORD_KEY_2";
        
        /// <summary>
        /// The ASCII key is hashed to 16 bytes, which TripleDES accepts as a two-part key. Text is
        /// read as ASCII, so non-ASCII characters come out as '?' and do not survive a round trip.
        /// On any exception, fail is set and the input string is returned unchanged, so callers
        /// must check the flag rather than the output.
        /// </summary>
        private static string Encrypt(string strToEncrypt, string strKey, ref bool fail)
        {
            try
            {
                TripleDESCryptoServiceProvider objDESCrypto = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                byte[] byteHash;
                byte[] byteBuff;
                byteHash = objHashMD5.ComputeHash(Encoding.ASCII.GetBytes(strKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB;
                byteBuff = Encoding.ASCII.GetBytes(strToEncrypt);
                fail = false;
                return Convert.ToBase64String(objDESCrypto.CreateEncryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                fail = true;
                return strToEncrypt;
            }
        }

        /// <summary>
        /// Mirror of Encrypt, with the same key derivation and mode. A wrong key, bad padding or
        /// invalid Base64 lands in the catch, which sets fail and returns the input unchanged.
        /// </summary>
        private static string Decrypt(string strEncrypted, string strKey, ref bool fail)
        {
            try
            {
                TripleDESCryptoServiceProvider objDESCrypto = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                byte[] byteHash;
                byte[] byteBuff;
                byteHash = objHashMD5.ComputeHash(Encoding.ASCII.GetBytes(strKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB;
                // Spaces become '+' again here, because URL form decoding turns a '+' in Base64
                // into a space.
                byteBuff = Convert.FromBase64String(strEncrypted.Replace(' ', '+'));
                string decryptdata = Encoding.ASCII.GetString(objDESCrypto.CreateDecryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                objDESCrypto = null;
                fail = false;
                return decryptdata;
            }
            catch
            {
                fail = true;
                return strEncrypted;
            }
        }

        /// <summary>
        /// Overwrites val in place and returns true on success. On failure val keeps its old value,
        /// because Decrypt returns its input.
        /// </summary>
        public static bool DecryptData(ref string val)
        {
            bool fail = false;
            val = Decrypt(val, DKey, ref fail);
            return !fail;
        }

        public static bool EncryptData(ref string val)
        {
            bool fail = false;
            val = Encrypt(val, DKey, ref fail);
            return !fail;
        }

        /// <summary>
        /// The fail flag is ignored here, so on failure the plain text comes back. Of the five
        /// replaced characters, Base64 output can hold only '=' and '+'. The other three matter
        /// only when that plain text is returned. '/' is left as it is.
        /// </summary>
        public static string Encrypt(this object val, bool IsStandard = false)
        {
            bool fail = false;
            string EncVal = (Encrypt(val.ToString(), DKey, ref fail));
            if (IsStandard) return EncVal;
            return EncVal.Replace("=", Equal).Replace("+", Plus).Replace("%", Percent).Replace("?", Question).Replace("&", Empercent);
        }

        /// <summary>
        /// Markers are restored before decoding. On failure the result is "" when the flag is set.
        /// Otherwise it is the marker-restored input.
        /// </summary>
        public static string Decrypt(this string val, bool IsReturnNullIfError = false)
        {
            bool fail = false;
            string retString = Decrypt(val.Replace(Equal, "=").Replace(Plus, "+").Replace(Percent, "%").Replace(Question, "?").Replace(Empercent, "&"), DKey, ref fail);
            if (fail)
                return IsReturnNullIfError ? "" : retString;
            else
                return retString;
        }

        /// <summary>
        /// val2 becomes a per-call key: the day, hour, minute and second as two digits each, then
        /// 16 random bytes in Base64. For the 5th at 09:07:03 that is "05090703" plus 24 Base64
        /// characters. val1 is encrypted with that key, and the key itself is then encrypted with
        /// CookiesKey. An exception is swallowed, which can leave val2 as the unencrypted key.
        /// </summary>
        public static void EncryptCookies(ref string val1, ref string val2, DateTime dt)
        {
            try
            {
                byte[] rnd = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    rng.GetBytes(rnd);
                val2 = dt.Day.ToString("00") + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00") + Convert.ToBase64String(rnd);
                bool fail = false;
                val1 = Encrypt(val1, val2, ref fail);
                val2 = Encrypt(val2, CookiesKey, ref fail);
            }
            catch { }
        }
        /// <summary>
        /// Reverses EncryptCookies. cook2 is decrypted with CookiesKey to recover the per-cookie
        /// key, and that key then decrypts cook1. Any failure gives "".
        /// </summary>
        public static string DecryptCookies(string cook1, string cook2)
        {
            try
            {
                bool fail = false;
                string val1, val2;
                val2 = Decrypt(cook2, CookiesKey, ref fail);
                if (fail) return "";
                val1 = Decrypt(cook1, val2, ref fail);
                if (fail) return "";
                return val1;
            }
            catch
            {
                return "";
            }
        }

        //Code for Password Encryption/Decryption
        public static bool EncryptPassword(ref string val)
        {
            bool fail = false;
            val = Encrypt(val, PwdKey2, ref fail);
            return !fail;
        }

        /// <summary>
        /// PwdKey2 is tried first. On failure val still holds the original ciphertext, so the
        /// second attempt with PwdKey1 decrypts the same input.
        /// </summary>
        public static bool DecryptPassword(ref string val)
        {
            bool fail = false;
            val = Decrypt(val, PwdKey2, ref fail);
            if (fail)
                val = Decrypt(val, PwdKey1, ref fail);
            return !fail;
        }

        //Old Code
        private static int OKey = 8;
        private static string OPlus = "℗";
        private static string OEqual = "∑";
        private static string OPercent = "_PcPcPc_";
        private static string OQuestion = "_QmQmQm_";
        private static string OEmpercent = "&";
        /// <summary>
        /// OEncrypt maps index 0–9 to 'A'–'J'. ODecrypt reverses that mapping.
        /// </summary>
        private static char[] arrChipher = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J' };
        /// <summary>
        /// Each character is turned into an index through zToInt and replaced by the letter at that
        /// position. For indexes 3, 0 and 5 the result is "DAF". An index outside 0–9 throws, and
        /// the exception is rethrown to the caller.
        /// </summary>
        public static string OEncrypt(string PlainText)
        {
            string ChipherText = "";
            try
            {
                for (int i = 0; i < PlainText.Length; i++)
                    ChipherText += arrChipher[PlainText[i].ToString().zToInt().Value].ToString();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                throw;
            }
            return ChipherText;
        }

        /// <summary>
        /// Each letter becomes its position in arrChipher, so "DAF" gives "305". A character not in
        /// the array gives IndexOf's -1, which appends "-1".
        /// </summary>
        public static string ODecrypt(string ChipherText)
        {
            string PlainText = "";
            for (int i = 0; i < ChipherText.Length; i++)
                PlainText += (Array.IndexOf(arrChipher, ChipherText[i])).ToString();
            return PlainText;
        }

    }
}
