using UnityEngine;
using System.IO;
using SuperPuckJamData;

/// <summary>
/// Keeps the profile in persistentDataPath/profile.dat, written with the precompiled protobuf serializer.
/// </summary>
public static class ProfileLoader
{
	private const string fileName = "profile.dat";
	private static SuperPuckJamDataSerializer serializer = new SuperPuckJamDataSerializer();

	/// <summary>
	/// Writes a temporary file first, so a failed write leaves the last save whole.
	/// </summary>
	public static void Save(Profile profile)
	{
		string path = Path.Combine(Application.persistentDataPath, fileName);
		string tempPath = path + ".tmp";
		using (FileStream stream = File.Create(tempPath))
		{
			serializer.Serialize(stream, profile);
		}
		if (File.Exists(path)) { File.Replace(tempPath, path, null); }
		else { File.Move(tempPath, path); }
	}

	/// <summary>
	/// The saved profile, or null when there is none.
	/// </summary>
	public static Profile Load()
	{
		string path = Path.Combine(Application.persistentDataPath, fileName);
		if (!File.Exists(path)) { return null; }
		using (FileStream stream = File.OpenRead(path))
		{
			return (Profile)serializer.Deserialize(stream, null, typeof(Profile));
		}
	}
}
