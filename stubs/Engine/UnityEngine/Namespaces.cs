// Stand-in for Unity's UnityEngine.EventSystems and UnityEngine.Assertions: the game's files only name these
// namespaces in `using` lines, so each holds just one plain type for the namespace to exist.
using System;

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
        public static void IsTrue(bool condition)
        {
            if (!condition) Debug.LogError("Assertion failed");
        }
    }
}
