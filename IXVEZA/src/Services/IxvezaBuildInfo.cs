namespace IXVEZA.Services;

public static class IxvezaBuildInfo
{
    /// <summary>
    /// Address of the update manifest (JSON, see UpdateManifest). Blank in this build, so update
    /// checks report that updates are not configured.
    /// </summary>
    public const string UpdateRepository = "";
}
