using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The password cipher that GameDataUtilities.EncryptLeagueValue/DecryptLeagueValue call: cmm
/// encrypts, cmn decrypts (AES in CBC mode, key derived from the pass phrase and salt, Base64
/// text). The key material arrives as StringTable tokens, so no token names a hash algorithm:
/// the key is derived with PBKDF2 (SHA-1) and the hash name is not used. The init vector text is
/// cut or zero-padded to the block size. Values written by another build do not decrypt here.
/// </summary>
public static class CryptoHelper
{
    public static string cmm(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
        using (RijndaelManaged cipher = CreateCipher(passPhrase, saltValue, passwordIterations, initVector, keySize))
        using (ICryptoTransform encryptor = cipher.CreateEncryptor())
        {
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
        }
    }

    public static string cmn(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
        using (RijndaelManaged cipher = CreateCipher(passPhrase, saltValue, passwordIterations, initVector, keySize))
        using (ICryptoTransform decryptor = cipher.CreateDecryptor())
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
        }
    }

    private static RijndaelManaged CreateCipher(string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
    {
        RijndaelManaged cipher = new RijndaelManaged();
        cipher.Mode = CipherMode.CBC;
        using (Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(passPhrase, Encoding.ASCII.GetBytes(saltValue), passwordIterations))
        {
            cipher.Key = password.GetBytes(keySize / 8);
        }
        byte[] iv = Encoding.ASCII.GetBytes(initVector);
        Array.Resize(ref iv, cipher.BlockSize / 8);
        cipher.IV = iv;
        return cipher;
    }
}
