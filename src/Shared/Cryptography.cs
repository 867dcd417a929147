using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Shared
{
	/// <summary>
	/// Encrypts stored secrets (mail passwords) with AES-256. The key is derived from the EncryptionKey
	/// setting of App.config; the text is Base64 of a random IV followed by the cipher text.
	/// </summary>
	public static class Cryptography
	{
		private static readonly byte[] abSalt = Encoding.UTF8.GetBytes("Shared.Cryptography");

		/// <summary>1 with the encrypted text, or -1 with sErr.</summary>
		public static int Encrypt_String(string sPlain, ref string sEncrypted, ref string sErr)
		{
			try
			{
				using (Aes oAes = CreateAes())
				using (MemoryStream oStream = new MemoryStream())
				{
					oAes.GenerateIV();
					oStream.Write(oAes.IV, 0, oAes.IV.Length);
					using (CryptoStream oCrypto = new CryptoStream(oStream, oAes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] abPlain = Encoding.UTF8.GetBytes(sPlain ?? string.Empty);
						oCrypto.Write(abPlain, 0, abPlain.Length);
					}
					sEncrypted = Convert.ToBase64String(oStream.ToArray());
					return 1;
				}
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		/// <summary>1 with the plain text of a text Encrypt_String made, or -1 with sErr.</summary>
		public static int Decrypt_String(string sEncrypted, ref string sPlain, ref string sErr)
		{
			try
			{
				byte[] abData = Convert.FromBase64String(sEncrypted);
				using (Aes oAes = CreateAes())
				{
					byte[] abIV = new byte[oAes.BlockSize / 8];
					Array.Copy(abData, abIV, abIV.Length);
					oAes.IV = abIV;
					using (ICryptoTransform oDecryptor = oAes.CreateDecryptor())
						sPlain = Encoding.UTF8.GetString(oDecryptor.TransformFinalBlock(abData, abIV.Length, abData.Length - abIV.Length));
					return 1;
				}
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		private static Aes CreateAes()
		{
			string sKey = ConfigurationManager.AppSettings["EncryptionKey"];
			if (string.IsNullOrEmpty(sKey))
				throw new ConfigurationErrorsException("The EncryptionKey setting is missing.");
			Aes oAes = Aes.Create();
			using (Rfc2898DeriveBytes oDerive = new Rfc2898DeriveBytes(sKey, abSalt, 10000))
				oAes.Key = oDerive.GetBytes(32);
			return oAes;
		}
	}
}
