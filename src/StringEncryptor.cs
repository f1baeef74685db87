/*
 * Turns a passphrase and salt into one AES-256 key and IV with PBKDF2, then encrypts strings to
 * Base64 and decrypts Base64 back to strings with that same key and IV.
 */
using System.Security.Cryptography;
using System.Text;

public class StringEncryptor
{
    private readonly byte[] key;
    private readonly byte[] iv;

    public StringEncryptor(string keyString, string saltString = "435345")
    {
        byte[] saltBytes = Encoding.UTF8.GetBytes(saltString);
        // PBKDF2 with 10,000 iterations; the same passphrase and salt always give the same key and
        // IV, so Decrypt only reads text produced under identical settings.
        using var deriveBytes = new Rfc2898DeriveBytes(keyString, saltBytes, 10000);
        key = deriveBytes.GetBytes(32);
        // The IV is the 16 bytes that follow the 32-byte key in the same derivation, so swapping
        // these two calls would change both values.
        iv = deriveBytes.GetBytes(16);
    }

    public string Encrypt(string plainText)
    {
        using var aes = Aes.Create();
        aes.Key = key;
        aes.IV = iv;

        var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
        using var ms = new MemoryStream();
        using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
        using (var sw = new StreamWriter(cs))
        {
            // Closing the writer and CryptoStream at the end of this block flushes the final
            // padded block into ms, which ToArray below needs.
            sw.Write(plainText);
        }

        return Convert.ToBase64String(ms.ToArray());
    }

    public string Decrypt(string cipherText)
    {
        using var aes = Aes.Create();
        aes.Key = key;
        aes.IV = iv;

        var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
        using var ms = new MemoryStream(Convert.FromBase64String(cipherText));
        using var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
        using var sr = new StreamReader(cs);
        return sr.ReadToEnd();
    }
}
