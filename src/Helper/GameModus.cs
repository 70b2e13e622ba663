/*
 * Game modes, queried by name as the Modus filter.
 */
namespace Sweeper.Helper
{
    public enum GameModus
    {
        Mini = 0,
        Middle,
        Mega,
        Dev
    }
}
