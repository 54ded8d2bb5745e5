namespace Foundation
{
    /// <summary>
    /// The reply read as its model, or null and an Error when the request failed.
    /// </summary>
    public delegate void handler<T>(T result, Error error);
}
