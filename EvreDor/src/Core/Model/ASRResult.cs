namespace EvreDor.Core.Model
{
    /// <summary>
    /// A recognition result: the text, its begin and end in milliseconds, and 1 for a finished
    /// sentence (other values for an interim result).
    /// </summary>
    public delegate int ASRResult(string text, int beginTime, int endTime, int midOrEnd);
}
