// Stand-in for FMOD for Unity's StudioListener: the component that marks where FMOD events are heard; it hears nothing.
using UnityEngine;

namespace FMODUnity
{
    public class StudioListener : MonoBehaviour
    {
    }
}
