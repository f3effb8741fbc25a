/*
 * Packs text into a transport string and unpacks it again: the text is encoded to bytes,
 * gzip-compressed, optionally encrypted with a password-derived key, and then Base64-encoded.
 * Optional prefix and suffix strings wrap the result. The class holds a plain side and an encoded
 * side, and every setter or constructor that supplies one side recomputes the other at once. A
 * flag records which side the caller supplied last, so that a later password change rebuilds the
 * other side from that one. Failures inside the pipeline are caught, and the derived side is then
 * left as an empty string.
 */
using System;
using System.Text;
using System.IO.Compression;
using System.IO;
using System.Security.Cryptography;

namespace App
{
    public class TextPacker
    {
        // members
        private string mcsDecStr;
        private string mcsEncStr;
        private System.Text.Encoding menEncoding;
        private string msPrefix;
        private string msPostfix;
        private string msPassword;
        /// <summary>
        /// True when the caller last supplied the encoded side and the plain text is derived from
        /// it; false when the plain text is the source.
        /// </summary>
        private bool mbDecompressEnc;

        #region " public methods "
        public string GetPlainText()
        {
            return this.mcsDecStr;
        }

        public void SetPlainText(string value)
        {
            this.mcsDecStr = value;
            this.mbDecompressEnc = false;
            this.compressEncode();
        }

        /// <summary>
        /// The prefix and suffix are added only to a non-empty payload. An empty encoded side
        /// therefore comes back as an empty string with no wrapping.
        /// </summary>
        public string GetPayload()
        {
            string sEncStr;
            sEncStr = this.mcsEncStr;
            if (sEncStr.Length > 0)
            {
                if ((this.msPrefix.Length > 0))
                    sEncStr = this.msPrefix + sEncStr;
                if ((this.msPostfix.Length > 0))
                    sEncStr = sEncStr + this.msPostfix;
            }

            return sEncStr;
        }

        /// <summary>
        /// Strips the prefix and suffix by length only and does not compare their content. For
        /// example, with prefix "[" and suffix "]", the value "[abc]" (5 &gt; 2) becomes "abc]" and
        /// then "abc". A value no longer than both together is kept as is.
        /// </summary>
        public void SetPayload(string value)
        {
            string sStr;

            sStr = value;
            if (sStr.Length > 0 & sStr.Length > (this.msPrefix.Length + this.msPostfix.Length))
            {
                if (this.msPrefix.Length > 0)
                    sStr = value.Substring(this.msPrefix.Length, sStr.Length - this.msPrefix.Length);
                if (this.msPostfix.Length > 0)
                    sStr = sStr.Substring(0, sStr.Length - this.msPostfix.Length);
            }
            this.mcsEncStr = sStr;
            this.mbDecompressEnc = true;
            this.decompressDecode();
        }

        public Encoding GetEncoding()
        {
            return this.menEncoding;
        }

        /// <summary>
        /// Only stores the encoding. Existing plain and encoded values are not recomputed until a
        /// setter or password change runs the pipeline again.
        /// </summary>
        public void SetEncoding(Encoding value)
        {
            this.menEncoding = value;
        }

        public long GetPlainLength()
        {
            long lLen;
            lLen = (long)(this.mcsDecStr.Length);
            return lLen;
        }

        public long GetEncodedLength()
        {
            long lLen;
            lLen = (long)(this.mcsEncStr.Length);
            return lLen;
        }

        /// <summary>
        /// Divides the Base64 length, without prefix or suffix, by the plain length and rounds to
        /// two places. For example, 30 encoded chars over 100 plain chars gives 0.3. If either side
        /// is empty, the result is 0.
        /// </summary>
        public double GetCompressionRatio()
        {
            double dRatio;
            dRatio = 0;
            if ((this.mcsEncStr.Length > 0 & this.mcsDecStr.Length > 0))
            {
                dRatio = (this.mcsEncStr.Length / (double)this.mcsDecStr.Length);
                dRatio = Math.Round(dRatio, 2, MidpointRounding.AwayFromZero);
            }

            return dRatio;
        }

        public string GetPrefix()
        {
            return this.msPrefix;
        }

        /// <summary>
        /// Changing the prefix or suffix needs no recomputation, because they are applied only in
        /// GetPayload and SetPayload.
        /// </summary>
        public void SetPrefix(string value)
        {
            this.msPrefix = value;
        }

        public string GetSuffix()
        {
            return this.msPostfix;
        }

        public void SetSuffix(string value)
        {
            this.msPostfix = value;
        }

        public string GetPassword()
        {
            return this.msPassword;
        }

        /// <summary>
        /// The password takes part in both directions, so the side the caller supplied last is kept
        /// and the other is rebuilt with the new password.
        /// </summary>
        public void SetPassword(string value)
        {
            this.msPassword = value;
            if (this.mbDecompressEnc == true)
            {
                if (this.mcsEncStr.Length > 0)
                    this.decompressDecode();
                else
                    this.mcsDecStr = string.Empty;
            }
            else
            {
                if (this.mcsDecStr.Length > 0)
                    this.compressEncode();
                else
                    this.mcsEncStr = string.Empty;
            }
        }

        public TextPacker()
        {
            // init vars
            this.mcsDecStr = string.Empty;
            this.mcsEncStr = string.Empty;
            this.menEncoding = System.Text.Encoding.UTF8;
            this.msPrefix = string.Empty;
            this.msPostfix = string.Empty;
            this.msPassword = string.Empty;
            this.mbDecompressEnc = false;

        }
        /// <summary>
        /// Sets the defaults first and then replaces the UTF-8 default with the given encoding.
        /// </summary>
        public TextPacker(System.Text.Encoding menEncoding)
        {
            // init vars
            this.mcsDecStr = string.Empty;
            this.mcsEncStr = string.Empty;
            this.menEncoding = System.Text.Encoding.UTF8;
            this.msPrefix = string.Empty;
            this.msPostfix = string.Empty;
            this.msPassword = string.Empty;
            this.mbDecompressEnc = false;

            this.menEncoding = menEncoding;
        }
        /// <summary>
        /// Applies encoding, affixes and password before the input is processed, because the
        /// pipeline reads all of them. An InputKind value other than Encoded or Plain, such as
        /// default 0, leaves both sides empty.
        /// </summary>
        public TextPacker(System.Text.Encoding menEncoding, string sString, InputKind enAction, string sPassword = "", string sPrefix = "", string sPostfix = "")
        {
            // init vars
            this.mcsDecStr = string.Empty;
            this.mcsEncStr = string.Empty;
            this.menEncoding = System.Text.Encoding.UTF8;
            this.msPrefix = string.Empty;
            this.msPostfix = string.Empty;
            this.msPassword = string.Empty;
            this.mbDecompressEnc = false;

            // set menEncoding
            this.menEncoding = menEncoding;

            this.msPrefix = sPrefix;
            this.msPostfix = sPostfix;
            this.msPassword = sPassword;

            // set the string based on the passed in action
            switch (enAction)
            {
                case TextPacker.InputKind.Encoded:
                    string sStr;

                    sStr = sString;
                    // Same length-based affix stripping as in SetPayload.
                    if (sStr.Length > 0 & sStr.Length > (this.msPrefix.Length + this.msPostfix.Length))
                    {
                        if (this.msPrefix.Length > 0)
                            sStr = sString.Substring(this.msPrefix.Length, sStr.Length - this.msPrefix.Length);
                        if (this.msPostfix.Length > 0)
                            sStr = sStr.Substring(0, sStr.Length - this.msPostfix.Length);
                    }
                    this.mcsEncStr = sStr;
                    this.mbDecompressEnc = true;
                    this.decompressDecode();
                    break;

                case TextPacker.InputKind.Plain:
                    this.mcsDecStr = sString;
                    this.compressEncode();
                    break;
            }
        }
        #endregion

        #region " private methods "
        /// <summary>
        /// Plain-to-encoded direction: encode, gzip, optional encrypt, Base64. Any exception is
        /// swallowed, and the finally block stores whatever was produced, which is empty on
        /// failure.
        /// </summary>
        private void compressEncode()
        {
            if ((this.mcsDecStr.Length == 0))
            {
                this.mcsEncStr = string.Empty;
                return;
            }

            string lcsEnc;

            lcsEnc = string.Empty;
            try
            {
                // encode the string passed in to bytes
                byte[] larrBytesToWrite = this.menEncoding.GetBytes(this.mcsDecStr);

                // load the bytes into memory
                MemoryStream msCompress = new MemoryStream();
                GZipStream gzip = new GZipStream(msCompress, CompressionMode.Compress);
                gzip.Write(larrBytesToWrite, 0, larrBytesToWrite.Length);
                // Closing the gzip stream writes its final block and trailer. ToArray must come
                // after this, or the compressed bytes would be incomplete; MemoryStream.ToArray
                // still works on the closed stream.
                gzip.Close();

                // check if we are to encrypt the binary data in transfer
                byte[] larrFinal;
                // If encryptData fails, it returns null, and Convert.ToBase64String then throws,
                // so the encoded side ends up empty.
                if ((this.msPassword.Length > 0))
                    larrFinal = this.encryptData(msCompress.ToArray());
                else
                    larrFinal = msCompress.ToArray();

                // base 64 encode the resulting compressed data stream so you can store in a string for transport between systems that are non-binary ready
                lcsEnc = Convert.ToBase64String(larrFinal);

                // dispose (cleanup) the memory streams
                msCompress.Close();
                gzip.Dispose();
                msCompress.Dispose();
            }
            catch (Exception e)
            {
            }
            finally
            {
                this.mcsEncStr = lcsEnc;
            }
        }
        /// <summary>
        /// Encoded-to-plain direction, the reverse of compressEncode. The affixes must already be
        /// stripped, and the same password and encoding must be set. A wrong password, bad Base64
        /// or corrupt data leaves the plain side empty.
        /// </summary>
        private void decompressDecode()
        {

            if ((this.mcsEncStr.Length == 0))
            {
                this.mcsDecStr = string.Empty;
                return;
            }

            string lcsStr;

            lcsStr = string.Empty;
            try
            {
                // decrypt the binary data if needed
                byte[] larrEncData;
                if ((this.msPassword.Length > 0))
                    larrEncData = this.decryptData((Convert.FromBase64String(this.mcsEncStr)));
                else
                    larrEncData = Convert.FromBase64String(this.mcsEncStr);

                // attach the original length of the inflated data stream as recorded in the last 4 position of the deflated stream
                MemoryStream msCompressed = new System.IO.MemoryStream(larrEncData);
                // The gzip trailer's last four bytes hold the uncompressed size. It is read here
                // to size the output buffer before any inflation, and the position is rewound to 0
                // so GZipStream starts at the header. BitConverter uses machine byte order, while
                // gzip stores this size little-endian.
                GZipStream gzip = new System.IO.Compression.GZipStream(msCompressed, CompressionMode.Decompress);
                byte[] larrLength = new byte[4];
                msCompressed.Position = msCompressed.Length - 4;
                msCompressed.Read(larrLength, 0, 4);
                Int32 liLength = BitConverter.ToInt32(larrLength, 0);
                msCompressed.Position = 0;

                // inflate the data now that we know how many bytes to copy back into memory
                byte[] larrBytes = new byte[liLength];
                int liCnt = 0;
                int liRead;
                // Loops because a single Read may return fewer bytes than asked. If the stream
                // ends early, the remaining buffer bytes stay zero and are still decoded below.
                while (liCnt < liLength && (liRead = gzip.Read(larrBytes, liCnt, liLength - liCnt)) > 0)
                    liCnt += liRead;

                // dispose (egg) of those memory streams
                gzip.Dispose();
                msCompressed.Dispose();

                // decode the now binary string and return it
                lcsStr = this.menEncoding.GetString(larrBytes);
            }
            catch (Exception e)
            {
            }
            finally
            {
                this.mcsDecStr = lcsStr;
            }
        }
        /// <summary>
        /// AES-style Rijndael encryption with a 256-bit key from GetPasswordKey and a 16-byte IV
        /// from GetPasswordKeyIV. The same password therefore always gives the same key and IV. On
        /// any exception, it returns null.
        /// </summary>
        private byte[] encryptData(byte[] larrBytes)
        {
            RijndaelManaged rmCryptograph;
            MemoryStream msStream;
            CryptoStream csStream;
            byte[] larrBytesOut;

            try
            {
                rmCryptograph = new RijndaelManaged();
                rmCryptograph.KeySize = 256;
                rmCryptograph.Key = this.GetPasswordKey();
                rmCryptograph.IV = this.GetPasswordKeyIV();

                msStream = new MemoryStream();
                csStream = new CryptoStream(msStream, rmCryptograph.CreateEncryptor(), CryptoStreamMode.Write);

                csStream.Write(larrBytes, 0, larrBytes.Length);
                // FlushFinalBlock writes the padded last block. Without it, the output would be
                // short and decryption would fail.
                csStream.FlushFinalBlock();
                larrBytesOut = msStream.ToArray();

                // kiss those streams goodnight
                csStream.Close();
                msStream.Close();
                csStream.Dispose();
                msStream.Dispose();
            }
            catch (Exception e)
            {
                larrBytesOut = null;
            }

            return larrBytesOut;
        }
        /// <summary>
        /// Reverses encryptData with the same derived key and IV. On any exception, including a
        /// padding error from a wrong password, it returns null, and FromBase64String's caller then
        /// fails inside decompressDecode.
        /// </summary>
        private byte[] decryptData(byte[] larrBytes)
        {
            RijndaelManaged rmCryptograph;
            MemoryStream msStream;
            CryptoStream csStream;
            byte[] larrBytesOut;
            byte[] larrBytesOut2;
            int liCount;

            try
            {
                rmCryptograph = new RijndaelManaged();
                rmCryptograph.KeySize = 256;
                rmCryptograph.Key = this.GetPasswordKey();
                rmCryptograph.IV = this.GetPasswordKeyIV();

                msStream = new MemoryStream(larrBytes);

                csStream = new CryptoStream(msStream, rmCryptograph.CreateDecryptor(), CryptoStreamMode.Read);
                // With padding removed, the plaintext is never longer than the ciphertext, so a
                // buffer one byte larger than the input is enough. For example, 32 input bytes may
                // decrypt to 20, and liCount then trims the copy to 20.
                larrBytesOut = new byte[larrBytes.Length + 1];
                liCount = 0;
                int liRead;
                while (liCount < larrBytes.Length && (liRead = csStream.Read(larrBytesOut, liCount, larrBytes.Length - liCount)) > 0)
                    liCount += liRead;

                // kiss those streams goodnight
                csStream.Close();
                msStream.Close();
                csStream.Dispose();
                msStream.Dispose();
                larrBytesOut2 = new byte[liCount];
                Array.Copy(larrBytesOut, larrBytesOut2, liCount);
            }
            catch (Exception e)
            {
                larrBytesOut2 = null;
            }

            return larrBytesOut2;
        }
        /// <summary>
        /// Hashes the password bytes with SHA-256, appends the Base64 of that hash to the password,
        /// and hashes the result again. This gives 32 bytes, the size of the 256-bit key. The bytes
        /// come from the current encoding, so changing the encoding changes the key.
        /// </summary>
        private byte[] GetPasswordKey()
        {
            SHA256Managed sha256;
            string lcsSHA2Key;
            string lcsNewKey;
            byte[] larrSHA2;

            sha256 = new SHA256Managed();
            lcsSHA2Key = Convert.ToBase64String(sha256.ComputeHash(this.menEncoding.GetBytes(this.msPassword)));
            lcsNewKey = this.GetPassword() + lcsSHA2Key;
            larrSHA2 = sha256.ComputeHash(this.menEncoding.GetBytes(lcsNewKey));

            return larrSHA2;
        }
        /// <summary>
        /// Uses the same two-step scheme as GetPasswordKey but with MD5, whose 16-byte output
        /// matches the 128-bit block size Rijndael uses by default for its IV.
        /// </summary>
        private byte[] GetPasswordKeyIV()
        {
            MD5CryptoServiceProvider md5IV;
            string lcsMD5IV;
            string lcsNewKey;
            byte[] larrMD5;

            md5IV = new MD5CryptoServiceProvider();
            lcsMD5IV = Convert.ToBase64String(md5IV.ComputeHash(this.menEncoding.GetBytes(this.msPassword)));
            lcsNewKey = this.GetPassword() + lcsMD5IV;
            larrMD5 = md5IV.ComputeHash(this.menEncoding.GetBytes(lcsNewKey));

            return larrMD5;
        }
        #endregion

        #region " public enumerations "
        /// <summary>
        /// Selects which side the full constructor treats as input. The values start at 1, so an
        /// uninitialised value matches neither case.
        /// </summary>
        public enum InputKind
        {
            Encoded = 1,
            Plain = 2
        }
        #endregion

    }
}
