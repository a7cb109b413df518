/*
 * Encrypts and decrypts strings with Triple DES, using a key derived from a passphrase. Both
 * methods set up the algorithm the same way: the UTF-8 passphrase is hashed with MD5 into the key,
 * and ECB mode with PKCS7 padding is used. Because of this, text encrypted with one passphrase
 * decrypts only with that same passphrase and these same settings. EncryptString returns Base64
 * text, which is the form DecryptString expects as input.
 */
namespace ACT_RecycleBin.BusinessRules
{
	using System;
	using System.Security.Cryptography;
	using System.Text;
	//-------------------------------------------------------------------------------------------------

	public class Encryption
	{
		//-------------------------------------------------------------------------------------------------

		static public string EncryptString(string Message, string Passphrase)
		{
			byte[] Results;
			UTF8Encoding UTF8 = new UTF8Encoding();
			MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
			// MD5 gives 16 bytes, which Triple DES accepts as a two-key key; no IV is set because
			// ECB mode uses none.
			byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
			TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

			TDESAlgorithm.Key = TDESKey;
			TDESAlgorithm.Mode = CipherMode.ECB;
			TDESAlgorithm.Padding = PaddingMode.PKCS7;

			byte[] DataToEncrypt = UTF8.GetBytes(Message);

			try
			{
				ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
				Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
			}
			finally
			{
				// Clear runs on both providers whether or not the transform throws.
				TDESAlgorithm.Clear();
				HashProvider.Clear();
			}
			return Convert.ToBase64String(Results);
		}

		//-------------------------------------------------------------------------------------------------

		static public string DecryptString(string Message, string Passphrase)
		{


			byte[] Results;
			UTF8Encoding UTF8 = new UTF8Encoding();
			MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
			byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
			TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

			TDESAlgorithm.Key = TDESKey;
			TDESAlgorithm.Mode = CipherMode.ECB;
			TDESAlgorithm.Padding = PaddingMode.PKCS7;

			// If Message is not valid Base64, this throws FormatException before any decryption is
			// attempted.
			byte[] DataToDecrypt = Convert.FromBase64String(Message);

			try
			{
				ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();

				Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
			}
			finally
			{
				TDESAlgorithm.Clear();
				HashProvider.Clear();
			}
			return UTF8.GetString(Results);


		}
	}
}
