/*
 * Calls the AbAffiliateWriter program's Main by reflection with a store name, a store type and an
 * installer path, then opens that store with SettingsKeeper to read the Affiliate entry it wrote.
 * Each test uses a store name made unique by a GUID, so runs never see each other's entries.
 */
using System;
using System.IO;
using System.Reflection;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Xunit;

public class AffiliateWriterTests
{
    static void RunWriter(params string[] args)
    {
        Type program = Assembly.Load("AbAffiliateWriter").GetType("AbAffiliateWriter.Program");
        // Main is static and non-public, and its one parameter is the argument array, so the
        // strings go in as a single element of the object array.
        program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
    }

    static string NewStoreName()
    {
        return "AffiliateTest" + Guid.NewGuid().ToString("N");
    }

    [Theory]
    [InlineData("xml", ManagerType.XmlFile)]
    [InlineData("ini", ManagerType.IniFile)]
    [InlineData("registry", ManagerType.Registry)]
    [InlineData("msaccess", ManagerType.MsAccessDb)]
    public void StoresTheAffiliateInTheNamedStore(string storeType, ManagerType managerType)
    {
        string store = NewStoreName();
        // The expected ab12 is what follows the last dash of the file name, before .exe.
        RunWriter(store, storeType, @"C:\dl\setup-x-ab12.exe");
        Assert.Equal("ab12", new SettingsKeeper(managerType, store).GetEntry("Affiliate").Value);
    }

    [Fact]
    public void StoresAnEmptyAffiliateWhenTheFileNameHasNoDash()
    {
        string store = NewStoreName();
        RunWriter(store, "xml", "/my-downloads/setup.exe");
        Assert.Equal("", new SettingsKeeper(ManagerType.XmlFile, store).GetEntry("Affiliate").Value);
    }

    [Fact]
    public void UnknownStoreTypeFallsBackToXml()
    {
        string store = NewStoreName();
        RunWriter(store, "other", "/setup-zz.exe");
        Assert.Equal("zz", new SettingsKeeper(ManagerType.XmlFile, store).GetEntry("Affiliate").Value);
    }

    [Fact]
    public void StoresNothingWithoutThreeArgumentsOrAStoreName()
    {
        string store = NewStoreName();
        // The first run has only two arguments and the second has an empty store name. Neither may
        // leave an entry, and the empty name must not create a bare .xml file in the application
        // data folder.
        RunWriter(store, "xml");
        RunWriter("", "xml", "/setup-zz.exe");
        Assert.Null(new SettingsKeeper(ManagerType.XmlFile, store).GetEntry("Affiliate"));
        Assert.False(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".xml")));
    }
}
