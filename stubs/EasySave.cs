// Stand-in for the EasySave save library, which no registry serves: writes an array's items to a
// file named by its key in the save folder, AES-encrypted with a key made from the password.
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EasySave
{
	public enum Mode { SaveEncrypted }

	public static bool encryptionOn;
	public static string encryptionPassword;
	const string folder = "saves";

	public static void save<T> (T[] array, string key, Mode mode)
	{
		byte[] data = Encoding.UTF8.GetBytes (string.Join ("\n", array));
		bool encrypted = encryptionOn && mode == Mode.SaveEncrypted;
		if (encrypted) {
			using (var aes = Aes.Create ()) {
				aes.Key = SHA256.HashData (Encoding.UTF8.GetBytes (encryptionPassword));
				data = aes.IV.Concat (aes.EncryptCbc (data, aes.IV)).ToArray ();
			}
		}
		Directory.CreateDirectory (folder);
		string path = Path.Combine (folder, key);
		File.WriteAllBytes (path, data);
		Host.log.Add ("EasySave saved " + key + (encrypted ? " encrypted" : "") + " to " + path);
	}
}
