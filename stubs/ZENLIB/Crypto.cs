// Stand-in for ZENLIB.Crypto of the maker's own library ZENLIB (not served): EncryptString/DecryptString,
// AES-256-CBC with an HMAC-SHA256 tag, as URL-safe base64 text (fit for a cookie or a header).
using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ZENLIB
{
    public class Crypto
    {
        // The callers give no key: it is the appSetting "ZENLIB.CryptoKey"; without one, a random key
        // made once per process (so text encrypted by an earlier run of the program no longer decrypts).
        static readonly Lazy<byte[]> keys = new Lazy<byte[]>(() =>
        {
            string pass = ConfigurationManager.AppSettings["ZENLIB.CryptoKey"];
            byte[] secret = string.IsNullOrEmpty(pass) ? RandomBytes(32) : Encoding.UTF8.GetBytes(pass);
            using (var kdf = new Rfc2898DeriveBytes(secret, Encoding.ASCII.GetBytes("ZENLIB.Crypto"), 10000))
                return kdf.GetBytes(64); // 32 bytes AES key, 32 bytes HMAC key
        });

        public string EncryptString(string plainText)
        {
            using (Aes aes = NewAes())
            {
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher;
                using (ICryptoTransform enc = aes.CreateEncryptor())
                    cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                byte[] body = aes.IV.Concat(cipher).ToArray();
                return ToBase64Url(body.Concat(Tag(body)).ToArray());
            }
        }

        public string DecryptString(string cipherText)
        {
            byte[] data = FromBase64Url(cipherText);
            if (data.Length < 16 + 16 + 32) throw new CryptographicException("Encrypted text is too short.");
            byte[] body = data.Take(data.Length - 32).ToArray();
            byte[] tag = data.Skip(data.Length - 32).ToArray();
            byte[] expected = Tag(body);
            int diff = 0;
            for (int i = 0; i < 32; i++) diff |= tag[i] ^ expected[i];
            if (diff != 0) throw new CryptographicException("Encrypted text was altered or made with another key.");
            using (Aes aes = NewAes())
            {
                aes.IV = body.Take(16).ToArray();
                using (ICryptoTransform dec = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(body, 16, body.Length - 16));
            }
        }

        static Aes NewAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = keys.Value.Take(32).ToArray();
            return aes;
        }

        static byte[] Tag(byte[] body)
        {
            using (var hmac = new HMACSHA256(keys.Value.Skip(32).ToArray()))
                return hmac.ComputeHash(body);
        }

        static byte[] RandomBytes(int count)
        {
            byte[] bytes = new byte[count];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            return bytes;
        }

        static string ToBase64Url(byte[] bytes) =>
            Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        static byte[] FromBase64Url(string text)
        {
            string s = text.Trim().Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }
    }
}
