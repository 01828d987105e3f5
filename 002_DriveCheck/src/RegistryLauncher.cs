/*
 * Checks whether each of three components is installed and starts its program. Each component has
 * a key under HKEY_LOCAL_MACHINE, found by joining RegistryBasePath with a component-specific
 * StringTable suffix. Each Is…Installed method only tests that the key exists. Each Launch… method
 * calls it first, then reopens the key, reads an install path from a value and starts the program
 * at that path plus a file-name suffix. Launch failures are logged and not rethrown.
 */
using System.Diagnostics;
using System.ComponentModel;
using log4net;
using Microsoft.Win32;

internal static class RegistryLauncher
{
    private static readonly ILog log = LogManager.GetLogger(StringTable.GetString(-14520327));
    /// <summary>
    /// This is a public, mutable prefix shared by all six methods, so changing it affects every
    /// later check and launch.
    /// </summary>
    public static string RegistryBasePath = StringTable.GetString(-14528128);

	/// <summary>
	/// Checks whether the component's registry key is present.
	/// </summary>
    public static bool IsComponentOneInstalled()
	{
		bool installerIsPresent = false;
        // The key is opened read-only and closed at once, because only whether it exists matters;
        // a null result means the component is treated as not installed.
        RegistryKey masterKey = Registry.LocalMachine.OpenSubKey(RegistryBasePath + StringTable.GetString(-14528156), false);
		if(masterKey != null)
		{
			masterKey.Close();
			installerIsPresent = true;
		}
		return installerIsPresent;
	}

	/// <summary>
	/// Starts the component from the path stored in the registry.
	/// </summary>
    public static void LaunchComponentOne()
	{
        if (IsComponentOneInstalled())
		{
			// The key can disappear between the check and this reopen, which is why the null test
			// follows.
			RegistryKey masterKey = Registry.LocalMachine.OpenSubKey (RegistryBasePath + StringTable.GetString(-14528156));
			string programInstallPath = null;
			if(masterKey == null)
				return;
			
			// GetValue returns null when the value is missing, which ends the launch silently; a
			// value that is not a string makes this cast throw instead.
			programInstallPath = (string) masterKey.GetValue(StringTable.GetString(-14528136));
			masterKey.Close();

			if(programInstallPath == null)
				return;

			Process p = new Process();
			// With shell execution off, FileName must name an executable that the process can
			// start directly.
			p.StartInfo.UseShellExecute = false;
            // The launched file is the stored install path with a component-specific suffix
            // appended directly, with no separator added.
            p.StartInfo.FileName = programInstallPath + StringTable.GetString(-14528174);
			
			try
			{
				p.Start();
			}
			catch(Win32Exception win32Exception)
			{
				// Only Win32Exception, which Start raises when the file cannot be run, is caught
				// and logged with its stack trace; any other exception reaches the caller.
				log.Error(StringTable.GetString(-14528217) + win32Exception.StackTrace); 
			}
		}
	}

	//-------------------------------------------------------------------------------------------------------

	/// <summary>
	/// Checks whether the component's registry key is present.
	/// </summary>
    public static bool IsComponentTwoInstalled()
	{
		bool installerIsPresent = false;
        RegistryKey masterKey = Registry.LocalMachine.OpenSubKey(RegistryBasePath + StringTable.GetString(-14528256), false);
		if(masterKey != null)
		{
			masterKey.Close();
			installerIsPresent = true;
		}
		return installerIsPresent;
	}

	/// <summary>
	/// Starts the component from the path stored in the registry.
	/// </summary>
    public static void LaunchComponentTwo()
	{
        if (IsComponentTwoInstalled())
		{
			RegistryKey masterKey = Registry.LocalMachine.OpenSubKey (RegistryBasePath + StringTable.GetString(-14528256));
			string programInstallPath = null;
			if(masterKey == null)
				return;
			
			programInstallPath = (string) masterKey.GetValue(StringTable.GetString(-14528136));
			masterKey.Close();

			if(programInstallPath == null)
				return;

			Process p = new Process();
			p.StartInfo.UseShellExecute = false;
            // Components two and three append the same file-name suffix and differ only in their
            // registry subkey.
            p.StartInfo.FileName = programInstallPath + StringTable.GetString(-14528229);
			
			try
			{
				p.Start();
			}
			catch(Win32Exception win32Exception)
			{
				log.Error(StringTable.GetString(-14528017) + win32Exception.StackTrace); 
			}
		}
	}

    //-------------------------------------------------------------------------------------------------------

    /// <summary>
    /// Checks whether the component's registry key is present.
    /// </summary>
    public static bool IsComponentThreeInstalled()
    {
        bool installerIsPresent = false;
        RegistryKey masterKey = Registry.LocalMachine.OpenSubKey(RegistryBasePath + StringTable.GetString(-14528049), false);
        if (masterKey != null)
        {
            masterKey.Close();
            installerIsPresent = true;
        }
        return installerIsPresent;
    }

    /// <summary>
    /// Starts the component from the path stored in the registry.
    /// </summary>
    public static void LaunchComponentThree()
    {
        if (IsComponentThreeInstalled())
        {
            RegistryKey masterKey = Registry.LocalMachine.OpenSubKey(RegistryBasePath + StringTable.GetString(-14528049));
            string programInstallPath = null;
            if (masterKey == null)
                return;

            programInstallPath = (string)masterKey.GetValue(StringTable.GetString(-14528136));
            masterKey.Close();

            if (programInstallPath == null)
                return;

            Process p = new Process();
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.FileName = programInstallPath + StringTable.GetString(-14528229);

            try
            {
                p.Start();
            }
            catch (Win32Exception win32Exception)
            {
                log.Error(StringTable.GetString(-14528089) + win32Exception.StackTrace);
            }
        }
    }
}
