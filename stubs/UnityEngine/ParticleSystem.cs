// Stand-in for the Unity engine's ParticleSystem: no simulation; particleCount counts every particle
// emitted, since none dies here.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool loop;
        public bool isPlaying { get; private set; }
        public int particleCount { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Emit(int count)
        {
            particleCount += count;
        }
    }
}
