namespace Foundation
{
    /// <summary>
    /// The reply body of a request, or an Error when it failed.
    /// </summary>
    public delegate void hand(string result, Error error);
}
