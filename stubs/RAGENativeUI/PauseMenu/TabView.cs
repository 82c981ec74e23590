// Stand-in for RAGENativeUI's pause menu namespace: src only imports it, so one empty type keeps it present.
namespace RAGENativeUI.PauseMenu
{
    public class TabView
    {
    }
}
