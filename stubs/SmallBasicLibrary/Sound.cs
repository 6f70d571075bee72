// A plain stand-in for the Small Basic runtime library's Sound: there is no audio device here, so
// it plays nothing.
namespace Microsoft.SmallBasic.Library
{
    public static class Sound
    {
        public static void Play(Primitive filePath)
        {
        }
    }
}
