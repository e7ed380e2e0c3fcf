namespace Wellelor.Play.Localization.Text {
    /// <summary>
    /// A text ready to show. A null text reads back as the empty string.
    /// </summary>
    public class LocalizedString {
        public static readonly LocalizedString Empty = new LocalizedString(string.Empty);

        private LocalizedString(string value) {
            Value = value;
        }

        public static LocalizedString FromString(string value) {
            return new LocalizedString(value ?? string.Empty);
        }

        public string Value { get; private set; }

        public override string ToString() {
            return Value;
        }
    }
}
