using System.Text.Json.Serialization;
using IXVEZA.Remote;

namespace IXVEZA.Networking;

/// <summary>
/// The first message a requester sends after the TLS handshake. Any AuthMode other than
/// "password" asks the host for approval.
/// </summary>
public sealed class ConnectRequestData
{
    public string DeviceId { get; set; } = "";
    public string DeviceName { get; set; } = "";
    public string AuthMode { get; set; } = "";
    public bool SupportsRecoveryToken { get; set; }
    public string RecoveryToken { get; set; } = "";
    public string Ipv6P2pTicket { get; set; } = "";

    /// <summary>Set by the receiving host, never taken from the wire.</summary>
    [JsonIgnore]
    public bool ArrivedViaRelay { get; set; }
}

/// <summary>
/// The host's decision; it travels with both ConnectAccept and ConnectReject.
/// </summary>
public sealed class ConnectAcceptData
{
    public string DeviceId { get; set; } = "";
    public string DeviceName { get; set; } = "";
    public string Security { get; set; } = "";
    public bool Ipv6P2pVerified { get; set; }
    public string RecoveryToken { get; set; } = "";
}

public sealed class AuthChallengeData
{
    public string ChallengeBase64 { get; set; } = "";
    public List<AuthCredentialDescriptor> Credentials { get; set; } = new();
}

public sealed class AuthCredentialDescriptor
{
    public string Id { get; set; } = "";
    public string SaltBase64 { get; set; } = "";
    public int Iterations { get; set; }
}

/// <summary>
/// One Base64 proof per offered credential id.
/// </summary>
public sealed class AuthResponseData
{
    public Dictionary<string, string> Proofs { get; set; } = new();
}

/// <summary>
/// Status is "connected" with a Session, or a failure code such as direct_unreachable,
/// certificate_changed, password_required, auth_error, bad_password, rejected, identity_mismatch
/// or tls_error.
/// </summary>
public sealed class ConnectResult
{
    public string Status { get; set; } = "";
    public RemoteSession? Session { get; set; }
    public string RemoteDeviceId { get; set; } = "";
    public string RemoteDeviceName { get; set; } = "";
}
