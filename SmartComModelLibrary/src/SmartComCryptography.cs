/*
 * Static cryptographic helpers: DES-CBC with a built-in key and IV, AES-128-CFB with a
 * caller-supplied key and IV, SHA-512 hashing, IV salting and hex conversion. The methods are
 * independent of each other; the only shared state is one SHA-512 instance created once in the
 * static constructor.
 */
using System;
using System.Security.Cryptography;
using System.Linq;
using OpenSSL.Crypto;
using OpenSSL.Core;
using System.Text;

namespace SmartComModelLibrary {

public class SmartComCryptography {
  private static byte[] Key {
    get { return strcpyExtensions.ToBytes("REPLACE_WITH_KEY_24CHARS"); }
  }

  private static byte[] IV {
    get { return strcpyExtensions.ToBytes("REPLACE_WITH_IV_24_CHARS"); }
  }

  static SmartComCryptography()
  {
    sha512 = new SHA512Managed ();
  }

  public static byte[] SymmetricCrypt(byte[] data, bool encrypt, bool removePadding = true, bool isAscii = true)
  {
    var ctx = new CipherContext(Cipher.DES_CBC);
    var res = ctx.Crypt(data, Key, IV, encrypt);

    if (!encrypt) {
      if (removePadding) {
        if (!isAscii)
          throw new NotImplementedException();
        // Keeps the leading bytes up to the first byte of value 8 or less, so a trailing run of
        // small padding values is cut off.
        res = res.TakeWhile(c => c > 8).ToArray();
      }
    }

    return res;
  }

  private static SHA512 sha512;

  public static byte[] SHA512(byte[] data)
  {
    return sha512.ComputeHash(data);
  }

  public static byte[] SymmetricStreamCrypt(byte[] data, bool encrypt,
                                            byte[] key, byte[] iv)
  {
    var ctx = new CipherContext(Cipher.AES_128_CFB128);
    return ctx.Crypt(data, key, iv, encrypt);
  }

  public static byte[] ComputeSaltedIV(byte[] baseIV, ushort salt)
  {
    byte[] result = new byte[baseIV.Length];
    
    baseIV.CopyTo(result, 0);
      
    // XORs the two salt bytes into each byte pair in platform byte order; e.g. salt 0x0102 on
    // little-endian flips even bytes by 0x02 and odd bytes by 0x01.
    for (int i = 0; i < baseIV.Length; i += 2) {
      byte[] saltBytes = BitConverter.GetBytes(salt);
      for (int j = 0; j < saltBytes.Length && (i + j < baseIV.Length); j++) {
        result[i + j] = (byte) (result[i + j] ^ saltBytes[j]);
      }
    }

    return result;
  }

  public static byte[] HexStringToByteArray(string hex)
  {
    // Expects an even count of hex digits, two per output byte.
    byte[] bytes = new byte[hex.Length / 2];

    for (int i = 0; i < hex.Length; i += 2) {
      bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
    }

    return bytes;
  }

  public static string ByteArrayToHexString(byte[] bytes)
  {
    return BitConverter.ToString(bytes).Replace ("-", "");
  }

}

}
