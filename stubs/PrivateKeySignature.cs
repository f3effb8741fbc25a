// Stand-in for iTextSharp.text.pdf.security.PrivateKeySignature: the served port of the LGPL
// iTextSharp (iTextSharp.LGPLv2.Core) has MakeSignature and IExternalSignature but not this class.
// It signs with a BouncyCastle private key, as App/PdfTools.cs asks of it; only the members the
// signing call needs are here.
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace iTextSharp.text.pdf.security
{
    public class PrivateKeySignature : IExternalSignature
    {
        private readonly ICipherParameters privateKey;
        private readonly string hashAlgorithm;
        private readonly string encryptionAlgorithm;

        /// <param name="hashAlgorithm">a digest name such as SHA-256 or SHA256</param>
        public PrivateKeySignature(ICipherParameters privateKey, string hashAlgorithm)
        {
            this.privateKey = privateKey;
            this.hashAlgorithm = DigestAlgorithms.GetDigest(DigestAlgorithms.GetAllowedDigests(hashAlgorithm));
            if (privateKey is RsaKeyParameters)
                encryptionAlgorithm = "RSA";
            else if (privateKey is DsaKeyParameters)
                encryptionAlgorithm = "DSA";
            else if (privateKey is ECKeyParameters)
                encryptionAlgorithm = "ECDSA";
            else
                throw new ArgumentException("Unknown key algorithm: " + privateKey);
        }

        public string GetHashAlgorithm()
        {
            return hashAlgorithm;
        }

        public string GetEncryptionAlgorithm()
        {
            return encryptionAlgorithm;
        }

        public byte[] Sign(byte[] message)
        {
            ISigner signer = SignerUtilities.GetSigner(hashAlgorithm + "with" + encryptionAlgorithm);
            signer.Init(true, privateKey);
            signer.BlockUpdate(message, 0, message.Length);
            return signer.GenerateSignature();
        }
    }
}
