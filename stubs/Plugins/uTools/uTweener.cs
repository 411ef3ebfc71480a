// Stands in for the uTools tween component: placeholder views carry no tween state, so ResetToStart has nothing to reset.
using UnityEngine;

namespace uTools
{
    public class uTweener : MonoBehaviour
    {
        public void ResetToStart() { }
    }
}
