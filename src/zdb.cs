using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// The save store. Every value is written to a file in Application.persistentDataPath at once, so
/// the next start finds it. Values set with setIntEnc are kept encrypted with the key given to
/// setDBKey. A missing key reads 0, "" or false.
/// </summary>
[Serializable]
public class zdb : MonoBehaviour
{
	public string fileName = "zdb.dat";

	private Dictionary<string, string> values;
	private byte[] dbKey = SHA256.HashData(new byte[0]);

	private string FilePath => Path.Combine(Application.persistentDataPath, fileName);

	public void setDBKey(string key)
	{
		dbKey = SHA256.HashData(Encoding.UTF8.GetBytes(key));
	}

	private Dictionary<string, string> Values()
	{
		if (values != null) return values;
		values = new Dictionary<string, string>();
		if (File.Exists(FilePath))
		{
			foreach (string line in File.ReadAllLines(FilePath))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = Uri.UnescapeDataString(line.Substring(tab + 1));
			}
		}
		return values;
	}

	private string get(string key)
	{
		string v;
		return Values().TryGetValue(key, out v) ? v : null;
	}

	private void set(string key, string value)
	{
		Values()[key] = value;
		Directory.CreateDirectory(Application.persistentDataPath);
		var lines = new List<string>();
		foreach (var kv in values) lines.Add(kv.Key + "\t" + Uri.EscapeDataString(kv.Value));
		File.WriteAllLines(FilePath, lines);
	}

	public int getInt(string key)
	{
		int i;
		return int.TryParse(get(key), out i) ? i : 0;
	}

	public void setInt(string key, int value) { set(key, value.ToString()); }

	public string getString(string key) { return get(key) ?? ""; }

	public void setString(string key, string value) { set(key, value ?? ""); }

	public bool getBool(string key) { return get(key) == "1"; }

	public void setBool(string key, bool value) { set(key, value ? "1" : "0"); }

	/// <summary>Encrypted with AES under the DB key; a random IV leads each value.</summary>
	public void setIntEnc(string key, int value)
	{
		using (var aes = Aes.Create())
		{
			aes.Key = dbKey;
			byte[] cipher = aes.EncryptCbc(BitConverter.GetBytes(value), aes.IV);
			byte[] stored = new byte[aes.IV.Length + cipher.Length];
			aes.IV.CopyTo(stored, 0);
			cipher.CopyTo(stored, aes.IV.Length);
			set(key, Convert.ToBase64String(stored));
		}
	}

	/// <summary>A value that is missing, or that does not decrypt under the DB key, reads 0.</summary>
	public int getIntEnc(string key)
	{
		string encoded = get(key);
		if (string.IsNullOrEmpty(encoded)) return 0;
		try
		{
			byte[] stored = Convert.FromBase64String(encoded);
			using (var aes = Aes.Create())
			{
				aes.Key = dbKey;
				byte[] plain = aes.DecryptCbc(new ReadOnlySpan<byte>(stored, 16, stored.Length - 16), new ReadOnlySpan<byte>(stored, 0, 16));
				return plain.Length == 4 ? BitConverter.ToInt32(plain, 0) : 0;
			}
		}
		catch (Exception)
		{
			return 0;
		}
	}
}
