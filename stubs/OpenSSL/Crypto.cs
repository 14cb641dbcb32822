// Stand-in for the OpenSSL.Crypto wrapper, which no registry here serves. It hands the work on to
// System.Security.Cryptography: DES-CBC with PKCS#7 padding, and AES-128 in CFB mode with a
// 128-bit feedback, built from the AES block cipher so any data length works. As with OpenSSL, only
// the first key-length and IV-length bytes of the key and IV are used.
using System;
using System.Security.Cryptography;

namespace OpenSSL.Core
{
    public class OpenSslException : Exception
    {
        public OpenSslException(string message) : base(message) { }
    }
}

namespace OpenSSL.Crypto
{
    public sealed class Cipher
    {
        public static readonly Cipher DES_CBC = new Cipher(8, 8);
        public static readonly Cipher AES_128_CFB128 = new Cipher(16, 16);

        private Cipher(int keyLength, int ivLength)
        {
            KeyLength = keyLength;
            IVLength = ivLength;
        }

        public int KeyLength { get; private set; }
        public int IVLength { get; private set; }
    }

    public class CipherContext
    {
        private readonly Cipher cipher;

        public CipherContext(Cipher cipher)
        {
            this.cipher = cipher;
        }

        public byte[] Crypt(byte[] input, byte[] key, byte[] iv, bool doEncrypt)
        {
            if (key == null || key.Length < cipher.KeyLength || iv == null || iv.Length < cipher.IVLength)
                throw new OpenSSL.Core.OpenSslException("Key or IV too short for the cipher");
            var k = new byte[cipher.KeyLength];
            var v = new byte[cipher.IVLength];
            Array.Copy(key, k, k.Length);
            Array.Copy(iv, v, v.Length);
            return cipher == Cipher.DES_CBC ? DesCbc(input, k, v, doEncrypt) : AesCfb128(input, k, v, doEncrypt);
        }

        private static byte[] DesCbc(byte[] input, byte[] key, byte[] iv, bool doEncrypt)
        {
            using (var des = DES.Create())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                using (var transform = doEncrypt ? des.CreateEncryptor(key, iv) : des.CreateDecryptor(key, iv))
                    return transform.TransformFinalBlock(input, 0, input.Length);
            }
        }

        private static byte[] AesCfb128(byte[] input, byte[] key, byte[] iv, bool doEncrypt)
        {
            var output = new byte[input.Length];
            var feedback = (byte[])iv.Clone();
            var stream = new byte[16];
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (var block = aes.CreateEncryptor(key, null))
                {
                    for (int offset = 0; offset < input.Length; offset += 16)
                    {
                        block.TransformBlock(feedback, 0, 16, stream, 0);
                        int count = Math.Min(16, input.Length - offset);
                        for (int i = 0; i < count; i++)
                        {
                            output[offset + i] = (byte)(input[offset + i] ^ stream[i]);
                            feedback[i] = doEncrypt ? output[offset + i] : input[offset + i];
                        }
                    }
                }
            }
            return output;
        }
    }
}
