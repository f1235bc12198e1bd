/*
 * Tests settings.json under local application data. Saved values must load back, and saving must
 * leave no .tmp file behind. Broken, null or partial JSON must still give usable defaults. Dispose
 * deletes the file after each test.
 */
using System.IO;
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Services;

public sealed class SettingsServiceTests : IDisposable
{
    private static string FilePath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA", "settings.json");

    public void Dispose() => File.Delete(FilePath);

    [Fact]
    public void SavedSettingsLoadBackWithTheirValues()
    {
        var settings = SettingsService.Load();
        settings.Language = "en";
        settings.AllowRemoteCommands = true;
        settings.PermanentPasswordHashBase64 = "aGFzaA==";
        settings.RemoteFileSortBy = "Size";
        settings.Relay.PreferredRegion = "eu";
        SettingsService.Save(settings);

        var loaded = SettingsService.Load();

        Assert.Equal(("en", true, "aGFzaA==", "Size", "eu"),
            (loaded.Language, loaded.AllowRemoteCommands, loaded.PermanentPasswordHashBase64, loaded.RemoteFileSortBy, loaded.Relay.PreferredRegion));
        // Save must not leave its temporary sibling file behind once it finishes.
        Assert.False(File.Exists(FilePath + ".tmp"));
    }

    [Theory]
    [InlineData("{ not json")]
    [InlineData("null")]
    [InlineData("{\"Relay\":null,\"AllowApprovalRequests\":false}")]
    public void DamagedFileGivesUsableDefaults(string content)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
        File.WriteAllText(FilePath, content);

        var loaded = SettingsService.Load();

        // Defaults survive: Relay is never null, iterations stay at 180000 and the permanent
        // password is off.
        Assert.NotNull(loaded.Relay);
        Assert.Equal(180_000, loaded.PermanentPasswordIterations);
        Assert.False(loaded.PermanentPasswordEnabled);
    }
}
