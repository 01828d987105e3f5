/*
 * Writes typed values and categorized entries through one SettingsKeeper, then reads them through
 * a second instance on the same store, once for each manager type.
 */
using System;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Xunit;

public class SettingsKeeperTests
{
    [Theory]
    [InlineData(ManagerType.XmlFile)]
    [InlineData(ManagerType.IniFile)]
    [InlineData(ManagerType.Registry)]
    [InlineData(ManagerType.MsAccessDb)]
    public void ANewInstanceReadsBackTypedValuesAndCategories(ManagerType type)
    {
        string store = "KeeperTest" + Guid.NewGuid().ToString("N");
        DateTime when = new DateTime(2026, 3, 4, 5, 6, 7);
        var writer = new SettingsKeeper(type, store);
        writer.SetEntry("date", when);
        writer.SetEntry("count", 7);
        writer.SetEntry("flag", true);
        writer.SetEntry("a", "cat", "1");
        writer.SetEntry("b", "cat", "2");
        // count is overwritten and a is removed, so the reader must see 8 and only b under cat.
        writer.SetEntry("count", 8);
        writer.RemoveEntry(writer.GetEntry("a", "cat"));

        var reader = new SettingsKeeper(type, store);
        Assert.Equal(when, reader.GetEntry("date").DateValue);
        Assert.Equal(8, reader.GetValue("count", 0));
        Assert.True(reader.GetValue("flag", false));
        Assert.Equal("fallback", reader.GetValue("missing", "fallback"));
        // b was stored under the category cat, so a lookup without a category gives null.
        Assert.Null(reader.GetEntry("b"));
        Assert.Equal("2", Assert.Single(reader.GetAllEntries("cat")).Value);
    }
}
