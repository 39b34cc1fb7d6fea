/*
 * Checks activation keys bound to the serial number of the first local volume that reports one. A
 * key decrypts to fields separated by cVar.Delimiter3: the first must equal GetSerialNumber, and
 * the fifth selects activation or extension. ActivationSave writes the key to a file named after
 * the assembly, and the parameterless IsRegisterd reads it back.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

internal class cRegistration
{
	/// <summary>
	/// For an assembly named App.exe this gives "App Activation.dat", a relative path resolved
	/// against the current directory.
	/// </summary>
	static private string Filename = cVar.assemblyName.Replace(".exe"," ")+"Activation.dat";

	static private string _Admin;

	//DLL libarary for reading drive information
	[DllImport("kernel32.dll")]
	private static extern long GetVolumeInformation(
		string PathName,
		StringBuilder VolumeNameBuffer,
		uint VolumeNameSize,
		ref uint VolumeSerialNumber,
		ref uint MaximumComponentLength,
		ref uint FileSystemFlags,
		StringBuilder FileSystemNameBuffer,
		uint FileSystemNameSize);

	/// <summary>
	/// Only FormatException becomes false. A serial or code mismatch throws with a message for the
	/// caller, and a key with fewer than five fields throws IndexOutOfRangeException. RegCode must
	/// be "0" for Activation and "1" for Extend.
	/// </summary>
	public static bool IsRegisterd(string ActivationKey, frmRegistration.eRegistrationType RegistrationType)
	{
		try {
			ActivationKey = cEncrypt.Decrypt64(ActivationKey);
			var s = ActivationKey.Split(cVar.Delimiter3, StringSplitOptions.RemoveEmptyEntries);
			string SerialNumber = s[0];
			string NumberSubscription = s[1];
			string NumberActivation = s[2];
			string Admin = s[3];
			string RegCode = s[4];

			if (SerialNumber != cRegistration.GetSerialNumber())
				throw new Exception("Error: Serijski broj diska se ne poklapa s registracijom.");

			//Ako se ne podudara kod i ako je kod za Extend
			if (RegistrationType == frmRegistration.eRegistrationType.Activation && RegCode != "0")
				throw new Exception("Error: Registracijski kod je za produženje pretplate.");

			//Ako se ne podudara kod i ako je kod za Activate
			if (RegistrationType == frmRegistration.eRegistrationType.Extend && RegCode != "1")
				throw new Exception("Error: Registracijski kod je za aktivaciju aplikacije.");

			return true;
		} catch (FormatException) {
			return false;
		}

	}
	public static bool IsRegisterd()
	{
		cVar.ActivationKey = ActivationKey_Load();
		try {
			string dec = cEncrypt.Decrypt64(cVar.ActivationKey);
			var s = dec.Split(cVar.Delimiter3, StringSplitOptions.RemoveEmptyEntries);
			var SerialNumber = s[0];
			var NumberSubscription = s[1];
			var NumberActivation = s[2];
			// Admin is set before the serial check, so it is filled in even when the method
			// returns false.
			Admin = s[3];
			var RegCode = s[4];

			if (SerialNumber != cRegistration.GetSerialNumber())
				return false;

			return true;
		} catch (Exception) {
			return false;
		}
	}

	public static string GetSerialNumber()
	{
		var szTemp = "";
		string[] DriveLetters={"c","d","e","f","g","h","i","j","k","l"};
		// Drives c to l are tried in order and the first nonzero serial wins; if none reports one,
		// the result is "0".
		foreach(var strDriveLetter in DriveLetters) {
			szTemp = GetVolumeSerial(strDriveLetter);
			if(szTemp != "0") {
				break;
			}
		}
		return szTemp;
	}
	public static string GetVolumeSerial(string strDriveLetter)
	{
		uint serNum = 0;
		uint maxCompLen = 0;
		StringBuilder VolLabel = new StringBuilder(256);
		// Label
		uint VolFlags = 0;
		StringBuilder FSName = new StringBuilder(256);
		// File System Name
		strDriveLetter += @":\";
		// The return value is ignored, and serNum keeps its initial 0 when nothing is written,
		// which GetSerialNumber reads as no volume.
		long Ret = GetVolumeInformation(strDriveLetter, VolLabel, (uint)VolLabel.Capacity, ref serNum, ref maxCompLen, ref VolFlags, FSName, (uint)FSName.Capacity);
		return Convert.ToString(serNum);
	}

	public static void ActivationSave(string ActivationKey)
	{
		System.IO.StreamWriter fileWrtr = new System.IO.StreamWriter(Filename);
		fileWrtr.Write(ActivationKey);
		fileWrtr.Flush();
		fileWrtr.Close();
	}
	//Method that loads activation number
	public static string ActivationKey_Load()
	{
		System.IO.StreamReader fileRdr = null;
		string s;
		try {
			fileRdr = new System.IO.StreamReader(Filename);
			s = fileRdr.ReadToEnd();
		} catch (Exception) {
			s = "";
		} finally {
			if (fileRdr != null)
				fileRdr.Close();
		}
		return s;
	}

	public static string Admin {
		get { return _Admin; }
		set { _Admin = value; }
	}
}
