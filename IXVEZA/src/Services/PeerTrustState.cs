namespace IXVEZA.Services;

/// <summary>
/// How a peer's certificate compares with the pin stored for its device id.
/// </summary>
public enum PeerTrustState
{
    FirstSeen,
    Trusted,
    Mismatch
}
