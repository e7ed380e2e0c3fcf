namespace Wellelor.Pelleria.ViewModel
{
    public static class TransitionTypeExtensions
    {
        public static bool IsPushTransition(this TransitionType transitionType)
        {
            return transitionType == TransitionType.PUSH_FROM_RIGHT || transitionType == TransitionType.PUSH_FROM_LEFT;
        }

        /// <summary>
        /// How the view that is pushed away leaves: a view pushed in from the right pushes the old
        /// one out to the left, and the other way round. Other transitions push nothing away and
        /// are given back unchanged.
        /// </summary>
        public static TransitionType PusheeTransition(this TransitionType transitionType)
        {
            switch (transitionType)
            {
                case TransitionType.PUSH_FROM_RIGHT:
                    return TransitionType.SLIDE_FROM_LEFT;
                case TransitionType.PUSH_FROM_LEFT:
                    return TransitionType.SLIDE_FROM_RIGHT;
                default:
                    return transitionType;
            }
        }
    }
}
