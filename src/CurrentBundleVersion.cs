// Auto Generated Code
public static class CurrentBundleVersion {
    public static readonly string version = "0.3.58";
    /// <summary>
    /// Package identifier; SOSDetector builds the path of its environment-list request from it.
    /// </summary>
    public static readonly string package = "com.wellelor.pelleria.wellelor";
}
