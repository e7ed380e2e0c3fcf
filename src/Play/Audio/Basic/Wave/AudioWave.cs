namespace Wellelor.Play.Audio.Basic.Wave
{
    /// <summary>
    /// One playable sound; each platform wraps its own clip type.
    /// </summary>
    public interface AudioWave
    {
    }
}
