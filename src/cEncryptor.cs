/*
 * Encrypts and decrypts bytes or text with TripleDES under a key derived from a password. The byte
 * overloads build the transform and hand it to Transform, and the string overloads wrap them with
 * UTF-8 and Base64, so Encrypt(string) output is meant to be read back by Decrypt(string).
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
internal class cEncryptor
{
	public static byte[] Encrypt(byte[] input, string password)
	{
		try {
			var CryptoProvider = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
			// Key and IV are hashed the same way from the ASCII bytes of the password, so both
			// directions must derive them exactly like this. Any failure returns an empty array
			// instead of throwing.
			var Key = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
			var IV = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
			return Transform(input, CryptoProvider.CreateEncryptor(Key, IV));
		} catch (Exception) {
			return new byte[0];
		}
	}
	public static byte[] Decrypt(byte[] input, string password)
	{
		try {
			var CryptoProvider = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
			var Key = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
			var IV = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
			return Transform(input, CryptoProvider.CreateDecryptor(Key, IV));
		} catch (Exception) {
			return new byte[0];
		}
	}
	public static string Encrypt(string text, string password)
	{
		byte[] input = System.Text.Encoding.UTF8.GetBytes(text);
		byte[] output = Encrypt(input, password);
		return Convert.ToBase64String(output);
	}
	public static string Decrypt(string text, string password)
	{
		// Input that is not valid Base64 throws here, outside the byte overload's catch, while a
		// failed decryption yields an empty string.
		byte[] input = Convert.FromBase64String(text);
		byte[] output = Decrypt(input, password);
		return System.Text.Encoding.UTF8.GetString(output);
	}
	static private byte[] Transform(byte[] input, ICryptoTransform CryptoTransform)
	{
		var memStream = new System.IO.MemoryStream();
		var cryptStream = new System.Security.Cryptography.CryptoStream(memStream, CryptoTransform, System.Security.Cryptography.CryptoStreamMode.Write);
		cryptStream.Write(input, 0, input.Length);
		// FlushFinalBlock writes the padded last block, and without it the trailing bytes stay
		// buffered. With the default PKCS7 padding, a 5-byte input encrypts to one 8-byte block.
		cryptStream.FlushFinalBlock();
		memStream.Position = 0;
		var result = new byte[memStream.Length];
		memStream.Read(result, 0, result.Length);
		memStream.Close();
		cryptStream.Close();
		return result;
	}

}
