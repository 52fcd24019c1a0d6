using System;
using System.Security.Cryptography;
using System.Text;

namespace Utilities.SQ.Encryption
{
	/// <summary>
	/// Encryption of the save file: AES-256 with a fresh IV per save, written before the cipher
	/// text, all in base64.
	/// </summary>
	public static class AES
	{
		static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes("SQ.SaveData.Key"));

		public static string Encrypt(string plain)
		{
			using (var aes = Aes.Create()) {
				aes.Key = Key;
				byte[] data = Encoding.UTF8.GetBytes(plain);
				byte[] cipher = aes.EncryptCbc(data, aes.IV);
				byte[] result = new byte[aes.IV.Length + cipher.Length];
				aes.IV.CopyTo(result, 0);
				cipher.CopyTo(result, aes.IV.Length);
				return Convert.ToBase64String(result);
			}
		}

		public static string Decrypt(string cipher)
		{
			byte[] data = Convert.FromBase64String(cipher.Trim());
			using (var aes = Aes.Create()) {
				aes.Key = Key;
				byte[] iv = new byte[16];
				Array.Copy(data, iv, 16);
				return Encoding.UTF8.GetString(aes.DecryptCbc(new ReadOnlySpan<byte>(data, 16, data.Length - 16), iv));
			}
		}
	}
}
