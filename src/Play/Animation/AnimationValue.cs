namespace Wellelor.Play.Animation
{
    /// <summary>
    /// One channel of a sample. The default value is unused: the animation leaves that channel of
    /// the component alone.
    /// </summary>
    public struct AnimationValue<T>
    {
        private readonly bool isUsed;
        private readonly T value;

        public AnimationValue(T value)
        {
            this.isUsed = true;
            this.value = value;
        }

        public bool IsUsed
        {
            get { return isUsed; }
        }

        public T Value
        {
            get { return value; }
        }
    }
}
