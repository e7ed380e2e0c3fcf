using YamlDotNet.Serialization;

namespace yaml
{
    /// <summary>
    /// Keys are matched to field and property names exactly as written.
    /// </summary>
    public static class YamlDeserializer
    {
        public static T Deserialize<T>(string input)
        {
            return new DeserializerBuilder().Build().Deserialize<T>(input);
        }
    }
}
