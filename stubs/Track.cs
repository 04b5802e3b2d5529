// Stand-in for the ZenFulcrum track asset, which cannot be had here. It moves nothing: it only
// holds the speed and direction the driver sets, which the game reads back.
using UnityEngine;

namespace ZenFulcrum.Track
{
    public class Track : MonoBehaviour
    {
        public SpeedAndForce acceleration = new SpeedAndForce();

        public class SpeedAndForce
        {
            public enum ActDirection { Forward, Backward, Both }

            public float targetSpeed;
            public ActDirection direction;
        }
    }
}
