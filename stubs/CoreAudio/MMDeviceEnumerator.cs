// Stand-in for the Windows Core Audio capture endpoint of NAudio (NAudio.CoreAudioApi), which is
// COM and fails under Mono. Compiled into the program when it is not built on Windows; there is
// no device behind it, it only keeps the endpoint's mute flag.
namespace NAudio.CoreAudioApi
{
    public enum DataFlow { Render, Capture, All }

    public enum Role { Console, Multimedia, Communications }

    public class MMDeviceEnumerator
    {
        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return new MMDevice();
        }
    }

    public class MMDevice
    {
        public AudioEndpointVolume AudioEndpointVolume { get; } = new AudioEndpointVolume();
    }

    public class AudioEndpointVolume
    {
        public bool Mute { get; set; }
    }
}
