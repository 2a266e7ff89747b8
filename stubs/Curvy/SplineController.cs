// Stand-in for the Curvy spline library's SplineController; the bindings register the type and call none of its members.
using UnityEngine;

namespace FluffyUnderware.Curvy.Controllers
{
    public class SplineController : MonoBehaviour
    {
    }
}
