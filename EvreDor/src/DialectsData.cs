namespace EvreDor
{
    /// <summary>
    /// One dialect of Chinese the speech recognition can be set to: its code (the subtitle
    /// language code RecordConfig.Language keeps) and its name.
    /// </summary>
    public class DialectsData
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
