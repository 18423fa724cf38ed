/// <summary>
/// Holds display strings for tracking modes: three top-level modes plus nested Frame and Track
/// groups. Both groups declare Partition, so callers must qualify it as Frame.Partition or
/// Track.Partition.
/// </summary>
public class TrackModeOption
{
    public const string Center = "Center Stage";
    public const string Presenter = "Presenter";
    public const string Audience = "Audience";

    public static class Frame
    {
        public const string Auto = "Auto Framing";
        public const string Voice = "Voice Framing";
        public const string Partition = "Partition Framing";
    }
    public static class Track
    {
        public const string Everywhere = "Everywhere Tracking";
        public const string Stage = "Stage Tracking";
        public const string Partition = "Partition Tracking";
        public const string Voice = "Voice Tracking";
    }
}
