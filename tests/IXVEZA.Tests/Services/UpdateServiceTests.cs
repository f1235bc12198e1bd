/*
 * Checks that this build reports update checks as Disabled and that DownloadInstallerAsync throws
 * InvalidOperationException for an installer served over plain http.
 */
using IXVEZA.Services;
using Xunit;

namespace IXVEZA.Tests.Services;

public sealed class UpdateServiceTests
{
    [Fact]
    public async Task ThisBuildReportsUpdatesDisabledAndRefusesAPlainHttpInstaller()
    {
        var service = new UpdateService();
        Assert.Equal(UpdateCheckState.Disabled, (await service.CheckAsync()).State);
        var manifest = new UpdateManifest { Version = "9.9.9", DownloadUrl = "http://127.0.0.1:9/IXVEZA-Setup.exe", Sha256 = "00" };
        await Assert.ThrowsAsync<InvalidOperationException>(() => service.DownloadInstallerAsync(manifest));
    }
}
