namespace Wellelor.Play.Animation
{
    /// <summary>
    /// The time that passed between two updates, in whole milliseconds.
    /// </summary>
    public struct AnimationDeltaTime
    {
        private readonly int millis;

        public AnimationDeltaTime(int millis)
        {
            this.millis = millis;
        }

        public int Millis
        {
            get { return millis; }
        }
    }
}
