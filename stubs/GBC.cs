// Stand-in for the game's GBC namespace, which hammernew names and uses nothing from.
namespace GBC
{
    internal class Placeholder { }
}
