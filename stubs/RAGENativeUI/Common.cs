// Stand-in for RAGENativeUI's Common helpers: sounds are not played.
namespace RAGENativeUI
{
    public static class Common
    {
        public static void PlaySound(string soundName, string soundSet)
        {
        }
    }
}
