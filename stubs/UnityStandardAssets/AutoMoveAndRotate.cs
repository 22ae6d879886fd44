// Stand-in for the engine's standard assets script UnityStandardAssets.Utility.AutoMoveAndRotate:
// moves and turns its object by the given amounts per second, each frame.
using System;
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class AutoMoveAndRotate : MonoBehaviour
    {
        [Serializable]
        public class Vector3andSpace
        {
            public Vector3 value;
            public Space space = Space.Self;
        }

        public Vector3andSpace moveUnitsPerSecond;
        public Vector3andSpace rotateDegreesPerSecond;

        private void Update()
        {
            var move = moveUnitsPerSecond.value * Time.deltaTime;
            transform.position += moveUnitsPerSecond.space == Space.Self ? transform.rotation * move : move;
            transform.Rotate(rotateDegreesPerSecond.value * Time.deltaTime, rotateDegreesPerSecond.space);
        }
    }
}
