// Stand-in for the Unity engine's AudioClip: a name, no sound data.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
