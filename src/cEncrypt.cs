/*
 * Converts text to Triple DES ciphertext and back with one key and IV held in static fields, so
 * every caller, with or without an instance, gets the same bytes for the same text. Encrypt and
 * Decrypt push UTF-8 bytes through a CryptoStream into a memory buffer. Encrypt64 and Decrypt64
 * wrap them in Base64 so the ciphertext can be stored as a string.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Security.Cryptography;


public class cEncrypt : IDisposable
{
    /// <summary>
    /// Shared by Encrypt and Decrypt: data encrypted with one value decrypts only with the same
    /// value.
    /// </summary>
    private static byte[] key = { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17 };

    /// <summary>
    /// Eight bytes, matching the Triple DES block size that the provider requires of an IV.
    /// </summary>
    private static byte[] iv = { 0x41, 0x78, 0x44, 0x1C, 0x45, 0x76, 0xC8, 0xD1 };


    /// <summary>
    /// Padding makes the output a whole number of 8-byte blocks. For example, 5 UTF-8 bytes give 8
    /// bytes of ciphertext, and exactly 8 bytes give 16.
    /// </summary>
    public static byte[] Encrypt(string plainText)
    {
        UTF8Encoding ByteConverter = new UTF8Encoding();
        byte[] inputInBytes = ByteConverter.GetBytes(plainText);
        TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
        ICryptoTransform ict = des.CreateEncryptor(key, iv);
        MemoryStream ms = new MemoryStream();
        CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
        cs.Write(inputInBytes, 0, inputInBytes.Length);
        // Writes the padded final block. Without it the buffer would lack the last block of
        // ciphertext.
        cs.FlushFinalBlock();
        // The stream is at its end after writing, so it is rewound before its contents are copied
        // out.
        ms.Position = 0;
        byte[] result = new byte[ms.Length];
        ms.Read(result, 0, (int)ms.Length);
        cs.Close();
        return result;
    }

    /// <summary>
    /// Input whose length or padding does not fit this key and IV makes FlushFinalBlock throw a
    /// CryptographicException.
    /// </summary>
    public static string Decrypt(byte[] inputInBytes)
    {
        UTF8Encoding ByteConverter = new UTF8Encoding();
        TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
        ICryptoTransform ict = des.CreateDecryptor(key, iv);
        MemoryStream ms = new MemoryStream();
        CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
        cs.Write(inputInBytes, 0, inputInBytes.Length);
        cs.FlushFinalBlock();
        ms.Position = 0;
        byte[] result = new byte[ms.Length];
        ms.Read(result, 0, (int)ms.Length);
        cs.Close();
        return ByteConverter.GetString(result);
    }

    public static string Decrypt64(string Str)
    {
        return Decrypt(Convert.FromBase64String(Str));
    }
    public static string Encrypt64(string Str)
    {
        return Convert.ToBase64String(Encrypt(Str));
    }
    #region IDisposable Members

    public void Dispose()
    {
        // The key is shared by the static methods: an instance holds nothing of its own.
    }
    #endregion
}
