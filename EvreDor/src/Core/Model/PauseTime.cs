namespace EvreDor.Core.Model
{
    /// <summary>
    /// The recognition service's time base stops (true) or goes on (false).
    /// </summary>
    public delegate void PauseTime(bool isPause);
}
