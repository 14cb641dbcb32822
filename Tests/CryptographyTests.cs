/*
 * xUnit tests that pin the cryptography helpers and the byte and text extensions to fixed vectors.
 * They cover the DES round trip and its padding and control-byte stripping, a SHA-512 digest,
 * AES-128-CFB128 of several lengths, the salted IV, hex parsing errors and NUL-terminated UTF-8
 * text. Each expected hex string is compared through the helper's own uppercase hex output.
 */
using System;
using System.Linq;
using OpenSSL.Core;
using SmartComModelLibrary;
using Xunit;

public class CryptographyTests
{
    private static string Hex(byte[] data) { return SmartComCryptography.ByteArrayToHexString(data); }

    [Fact]
    public void SymmetricCryptRoundTripsAndStripsThePadding()
    {
        var cipher = SmartComCryptography.SymmetricCrypt("secret".ToBytes(), true);
        // DES-CBC with the first 8 bytes of the key and IV, as OpenSSL gives it.
        Assert.Equal("3F510BFE37463C53", Hex(cipher));
        Assert.Equal("secret", SmartComCryptography.SymmetricCrypt(cipher, false).ToStr());
    }

    [Fact]
    public void DecryptingStopsAtTheFirstControlByteUnlessPaddingIsKept()
    {
        // Eight bytes make one DES block, and a NUL sits at index 2 ahead of the remaining text.
        var plain = new byte[] { 0x41, 0x42, 0x00, 0x43, 0x44, 0x45, 0x46, 0x47 };
        var cipher = SmartComCryptography.SymmetricCrypt(plain, true);
        // The default decrypt returns only the bytes before the first control byte, here 0x41
        // 0x42.
        Assert.Equal(new byte[] { 0x41, 0x42 }, SmartComCryptography.SymmetricCrypt(cipher, false));
        // Passing false as the third argument keeps all eight decrypted bytes, the NUL included.
        Assert.Equal(plain, SmartComCryptography.SymmetricCrypt(cipher, false, false));
        // The four-argument form with false as its last argument is expected to throw
        // NotImplementedException.
        Assert.Throws<NotImplementedException>(() => SmartComCryptography.SymmetricCrypt(cipher, false, true, false));
    }

    [Fact]
    public void SHA512OfAbcIsTheStandardDigest()
    {
        Assert.Equal("DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F",
            Hex(SmartComCryptography.SHA512("abc".ToBytes())));
    }

    [Fact]
    public void SymmetricStreamCryptIsAes128Cfb128OfAnyLength()
    {
        var key = SmartComCryptography.HexStringToByteArray("000102030405060708090A0B0C0D0E0F");
        var iv = SmartComCryptography.HexStringToByteArray("02010201020102010201020102010201");
        var cipher = SmartComCryptography.SymmetricStreamCrypt("stream data".ToBytes(), true, key, iv);
        // An 11-byte input gives an 11-byte cipher (22 hex digits), so CFB adds no padding.
        Assert.Equal("EE0BAA48EFD5A13329082B", Hex(cipher));
        Assert.Equal("stream data", SmartComCryptography.SymmetricStreamCrypt(cipher, false, key, iv).ToStr());
        // Forty bytes cover two full 16-byte blocks plus a partial third.
        var longer = Enumerable.Range(0, 40).Select(i => (byte)i).ToArray();
        Assert.Equal(longer, SmartComCryptography.SymmetricStreamCrypt(SmartComCryptography.SymmetricStreamCrypt(longer, true, key, iv), false, key, iv));
        // An 8-byte key is the wrong size for AES-128, and the error is expected to come from the
        // underlying OpenSSL library.
        Assert.Throws<OpenSslException>(() => SmartComCryptography.SymmetricStreamCrypt(longer, true, new byte[8], iv));
    }

    [Fact]
    public void ComputeSaltedIVXorsTheSaltIntoEveryPairAndKeepsTheBase()
    {
        var baseIV = SmartComCryptography.HexStringToByteArray("FF00FF00FF");
        // The salt's low byte 0x02 is XORed into the even positions and its high byte 0x01 into
        // the odd ones: FF^02=FD, 00^01=01, and the lone fifth byte FF^02=FD.
        var salted = SmartComCryptography.ComputeSaltedIV(baseIV, 0x0102);
        Assert.Equal("FD01FD01FD", Hex(salted));
        // The result is a new array; the base IV passed in stays unchanged.
        Assert.Equal("FF00FF00FF", Hex(baseIV));
    }

    [Fact]
    public void HexConversions()
    {
        // Lowercase digits are accepted on input, while ToHex on the next line writes uppercase.
        Assert.Equal(new byte[] { 0x0A, 0xFF }, "0aff".HexToBytes());
        Assert.Equal("0AFF", new byte[] { 0x0A, 0xFF }.ToHex());
        Assert.Throws<FormatException>(() => "zz".HexToBytes());
        // An odd number of digits fails with ArgumentOutOfRangeException, not FormatException.
        Assert.Throws<ArgumentOutOfRangeException>(() => "abc".HexToBytes());
    }

    [Fact]
    public void NativeTextStopsAtTheFirstNul()
    {
        // Decoding stops at the NUL, so the trailing 0x64 is dropped.
        Assert.Equal("abc", new byte[] { 0x61, 0x62, 0x63, 0, 0x64 }.ToStr());
        // Two-byte UTF-8 characters survive the round trip.
        Assert.Equal("ěš", "ěš".ToBytes().ToStr());
        Assert.Null(((string)null).ToBytes());
    }
}
