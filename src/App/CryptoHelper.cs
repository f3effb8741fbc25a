/*
 * Wraps .NET encoding and crypto primitives in static helpers for UTF-8/Base64 conversion,
 * TripleDES encryption of bytes and strings, MD5 digests, and conversions of bytes to hex and to
 * characters. Each TripleDES method builds a fresh provider and passes its encryptor or decryptor
 * to Transform, which streams the input into memory and returns the finished bytes. The MD5
 * helpers feed ToHex to produce lowercase hex strings. No state is shared between calls.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.VisualBasic;
using App.Controls;

namespace App
{

    internal static class CryptoHelper
    {

        /// <summary>
        /// Decodes Base64 to bytes, then reads those bytes as UTF-8; invalid Base64 throws
        /// FormatException before any text decoding happens.
        /// </summary>
        internal static string FromBase64(string c)
        {
            var d = new System.Text.UTF8Encoding();
            string e = d.GetString(Convert.FromBase64String(c));
            return e;
        }

        /// <summary>
        /// Inverse of FromBase64: the UTF-8 bytes of c are Base64-encoded, so ToBase64 followed by
        /// FromBase64 returns the original text.
        /// </summary>
        internal static string ToBase64(string c)
        {
            var d = new System.Text.UTF8Encoding();
            string e = Convert.ToBase64String(d.GetBytes(c));
            return e;
        }

        /// <summary>
        /// d is the key and e the IV given to CreateEncryptor; TripleDES takes a 16- or 24-byte key
        /// and an 8-byte IV. Provider defaults (CBC, PKCS7) apply, so output is a whole number of
        /// 8-byte blocks: 5 input bytes give 8, and 8 give 16.
        /// </summary>
        internal static byte[] TripleDesEncrypt(byte[] c, byte[] d, byte[] e)
        {
            var f = new TripleDESCryptoServiceProvider();
            byte[] g = Transform(c, f.CreateEncryptor(d, e));
            return g;
        }

        /// <summary>
        /// Needs the same key, IV and default mode as the encrypting side; padding is checked when
        /// the final block is processed, so mismatched input normally raises
        /// CryptographicException.
        /// </summary>
        internal static byte[] TripleDesDecrypt(byte[] c, byte[] d, byte[] e)
        {
            var f = new TripleDESCryptoServiceProvider();
            byte[] g = Transform(c, f.CreateDecryptor(d, e));
            return g;
        }

        /// <summary>
        /// Text goes to UTF-8, then through TripleDES, then to Base64 so the cipher bytes can be
        /// stored as text; DecryptString undoes the same steps in reverse order.
        /// </summary>
        internal static string EncryptString(string c, byte[] d, byte[] e)
        {
            var f = new TripleDESCryptoServiceProvider();
            var g = new System.Text.UTF8Encoding();
            byte[] h = g.GetBytes(c);
            byte[] i = Transform(h, f.CreateEncryptor(d, e));
            string j = Convert.ToBase64String(i);
            return j;
        }

        internal static string DecryptString(string c, byte[] d, byte[] e)
        {
            var f = new TripleDESCryptoServiceProvider();
            var g = new System.Text.UTF8Encoding();
            byte[] h = Convert.FromBase64String(c);
            byte[] i = Transform(h, f.CreateDecryptor(d, e));
            string j = g.GetString(i);
            return j;
        }

        internal static byte[] Transform(byte[] c, ICryptoTransform d)
        {
            var e = new MemoryStream();
            // FlushFinalBlock writes the last block, padding included; without it the output would
            // lack its final block.
            var f = new CryptoStream(e, d, CryptoStreamMode.Write);
            f.Write(c, 0, c.Length);
            f.FlushFinalBlock();
            e.Position = 0L;
            // The stream is rewound and copied out whole: the length (n - 1) + 1 equals n, the
            // number of bytes written.
            byte[] g = new byte[checked((int)(e.Length - 1L) + 1)];
            e.Read(g, 0, g.Length);
            e.Close();
            f.Close();
            byte[] h = g;
            return h;
        }

        /// <summary>
        /// Returns the 16-byte MD5 digest of c.
        /// </summary>
        internal static byte[] Md5Hash(byte[] c)
        {
            var d = new MD5CryptoServiceProvider();
            byte[] e = d.ComputeHash(c);
            d = null;
            byte[] f = e;
            return f;
        }

        /// <summary>
        /// Same digest as Md5Hash, taken over the UTF-8 bytes of the text.
        /// </summary>
        internal static byte[] Md5HashText(string c)
        {
            var d = new MD5CryptoServiceProvider();
            byte[] e = Encoding.UTF8.GetBytes(c);
            byte[] f = d.ComputeHash(e);
            d = null;
            byte[] g = f;
            return g;
        }

        internal static string Md5Hex(byte[] c)
        {
            string d = ToHex(Md5Hash(c));
            return d;
        }

        /// <summary>
        /// Hashes the UTF-8 text once with MD5 and hex-encodes it, giving 32 lowercase characters.
        /// </summary>
        internal static string DoubleMd5(string c)
        {
            string d = ToHex(Md5HashText(c));
            return d;
        }

        /// <summary>
        /// Each byte is appended with a format string from the string table and the whole result is
        /// lowercased; the builder is sized for two characters per byte. An empty array gives an
        /// upper bound of -1, so the loop is skipped and an empty string is returned.
        /// </summary>
        internal static string ToHex(byte[] c)
        {
            var d = new System.Text.StringBuilder(checked(c.Length * 2));
            int e = checked(c.Length - 1);
            int f = 0;
            for (; f <= e; f = checked(f + 1))
            {
                d.Append(c[f].ToString(Localization.StringTable.CachedString381()));
            }
            string g = d.ToString().ToLower();
            return g;
        }

        internal static byte[] FromHex(string c)
        {
            // Length is Round(n / 2 - 1) + 1, which is n / 2 for even n: "0aff" yields 2 bytes,
            // 0x0a and 0xff, and an empty string yields an empty array. Two characters are parsed
            // per step, so the input must have even length.
            byte[] d = new byte[checked((int)Math.Round(c.Length / 2d - 1d) + 1)];
            int e = checked(c.Length - 1);
            int f = 0;
            for (; f <= e; f = checked(f + 2))
            {
                checked
                {
                    d[(int)Math.Round(f / 2d)] = (byte)Convert.ToUInt32(c.Substring(f, 2), 16);
                }
            }
            byte[] g = d;
            return g;
        }

        /// <summary>
        /// Maps each byte to one character through Strings.Chr, so the result has the same length
        /// as the array.
        /// </summary>
        internal static string BytesToChars(byte[] c)
        {
            var d = new System.Text.StringBuilder(c.Length);
            int e = checked(c.Length - 1);
            int f = 0;
            for (; f <= e; f = checked(f + 1))
            {
                d.Append(Strings.Chr(c[f]));
            }
            string g = d.ToString();
            return g;
        }
    }
}
