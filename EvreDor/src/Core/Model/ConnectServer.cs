namespace EvreDor.Core.Model
{
    /// <summary>
    /// The recognition service was lost (true) or reached again (false).
    /// </summary>
    public delegate void ConnectServer(bool isDisconnectServer);
}
