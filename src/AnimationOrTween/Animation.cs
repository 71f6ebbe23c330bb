/*
 * Enumerations shared by animation and tween code: a play direction and the conditions for
 * enabling or disabling a target, whose signs match Direction's Reverse and Forward.
 */
using UnityEngine;

namespace AnimationOrTween
{
        public enum Direction
        {
                Reverse = -1,
                Toggle = 0,
                Forward = 1,
        }

        public enum EnableCondition
        {
                DoNothing = 0,
                EnableThenPlay = 1,
                IgnoreDisabledState = 2,
        }

        public enum DisableCondition
        {
                DisableAfterReverse = -1,
                DoNotDisable = 0,
                DisableAfterForward = 1,
        }
}
