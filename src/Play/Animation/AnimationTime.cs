namespace Wellelor.Play.Animation
{
    /// <summary>
    /// A point in an animation, in whole milliseconds from its start. The default value is the
    /// start.
    /// </summary>
    public struct AnimationTime
    {
        private readonly int millis;

        public AnimationTime(int millis)
        {
            this.millis = millis;
        }

        public int Millis
        {
            get { return millis; }
        }

        public AnimationTime Add(AnimationDeltaTime deltaTime)
        {
            return new AnimationTime(millis + deltaTime.Millis);
        }

        public AnimationTime Clamp(AnimationTime end)
        {
            if (millis > end.millis)
            {
                return end;
            }
            return this;
        }

        public bool AtOrPassed(AnimationTime time)
        {
            return millis >= time.millis;
        }
    }
}
