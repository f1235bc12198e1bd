/*
 * Checks the nine-digit device id kept in device-id.txt under local application data: it is
 * created once and then read back unchanged, saved ids lose their separators, damaged content is
 * replaced, and Pretty groups the digits in threes. Dispose deletes the file so no test inherits
 * another's id.
 */
using System.IO;
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Services;

public sealed class DeviceIdentityTests : IDisposable
{
    private static string FilePath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXVEZA", "device-id.txt");

    public void Dispose() => File.Delete(FilePath);

    [Fact]
    public void AnIdIsCreatedOnceAndKept()
    {
        File.Delete(FilePath);

        var first = DeviceIdentity.GetOrCreateId();

        Assert.Matches("^[1-9][0-9]{8}$", first);
        Assert.Equal(first, DeviceIdentity.GetOrCreateId());
        Assert.Equal($"{first[..3]} {first[3..6]} {first[6..]}", DeviceIdentity.Pretty(first));
    }

    [Fact]
    public void SavedIdIsStoredAsDigitsAndADamagedOneIsReplaced()
    {
        DeviceIdentity.SaveId("987-654-321");
        Assert.Equal("987654321", DeviceIdentity.GetOrCreateId());

        // Five digits is not a valid id, so GetOrCreateId makes a new one and writes it back; the
        // file then holds exactly the returned digits.
        File.WriteAllText(FilePath, "12345");
        var replaced = DeviceIdentity.GetOrCreateId();
        Assert.Matches("^[0-9]{9}$", replaced);
        Assert.Equal(replaced, File.ReadAllText(FilePath));
    }

    [Theory]
    [InlineData("123456789", "123 456 789")]
    [InlineData("123-456-789", "123 456 789")]
    [InlineData("12345", "12345")]
    public void PrettyGroupsOnlyNineDigitIds(string id, string expected) =>
        Assert.Equal(expected, DeviceIdentity.Pretty(id));
}
