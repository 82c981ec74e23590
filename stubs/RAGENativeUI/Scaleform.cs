// Stand-in for RAGENativeUI's Scaleform: src only declares a field of this type; it draws nothing.
namespace RAGENativeUI
{
    public class Scaleform
    {
    }
}
