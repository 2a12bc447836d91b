/*
 * Checks that Func_Crypto builds an HMAC-SHA256 MIC of a nonce under a key, and that Encrypt and
 * Decrypt round-trip data in place. Every value travels in a Byte100 whose 100-byte array is
 * passed by ref, with explicit lengths saying how much of it counts.
 */
using System.Linq;
using System.Security.Cryptography;
using CyteVik.Func;
using Xunit;

namespace CyteVik.Tests
{
    public class Func_CryptoTests
    {
        /// <summary>
        /// Builds a zero-filled 100-byte Byte100 with the given bytes copied to the front, so any
        /// unused tail stays zero and can be compared exactly.
        /// </summary>
        private static Func_Crypto.Byte100 Buffer(params byte[] bytes)
        {
            var buffer = new Func_Crypto.Byte100 { data = new byte[100] };
            bytes.CopyTo(buffer.data, 0);
            return buffer;
        }

        [Fact]
        public void Create_Auth_Mic_IsHmacSha256OfNonceUnderKey()
        {
            byte[] nonce = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] key = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
            var nonceBuffer = Buffer(nonce);
            var keyBuffer = Buffer(key);
            var mic = Buffer();

            Func_Crypto.Create_Auth_Mic(ref nonceBuffer, nonce.Length, ref keyBuffer, key.Length, ref mic);

            // Only the first 32 bytes are compared, the length of a SHA-256 HMAC; the library
            // result is the reference.
            Assert.Equal(new HMACSHA256(key).ComputeHash(nonce), mic.data.Take(32).ToArray());
            var otherKey = Buffer(9, 9, 9);
            var otherMic = Buffer();
            Func_Crypto.Create_Auth_Mic(ref nonceBuffer, nonce.Length, ref otherKey, 3, ref otherMic);
            // A different key and key length must change the MIC.
            Assert.NotEqual(mic.data, otherMic.data);
        }

        [Fact]
        public void Encrypt_ThenDecrypt_GivesTheInputBack()
        {
            byte[] plain = Enumerable.Range(1, 20).Select(i => (byte)i).ToArray();
            var data = Buffer(plain);
            var key = Buffer(0x2B, 0x7E, 0x15, 0x16, 0x28, 0xAE, 0xD2, 0xA6, 0xAB, 0xF7, 0x15, 0x88, 0x09, 0xCF, 0x4F, 0x3C);

            byte padded = Func_Crypto.Encrypt(ref data, (byte)plain.Length, ref key);

            // Twenty input bytes are expected to come back as a padded length of 32, which is then
            // the length passed to Decrypt.
            Assert.Equal(32, padded);
            Assert.NotEqual(plain, data.data.Take(20).ToArray());
            Func_Crypto.Decrypt(ref data, padded, ref key);
            // After decryption the whole buffer must equal the plain text followed by 80 zero
            // bytes.
            Assert.Equal(plain.Concat(new byte[80]), data.data);

            var tooLong = Buffer(plain);
            // A length of 97 is refused with a return of 0, and the buffer must be left exactly as
            // it was.
            Assert.Equal(0, Func_Crypto.Encrypt(ref tooLong, 97, ref key));
            Assert.Equal(Buffer(plain).data, tooLong.data);
        }
    }
}
