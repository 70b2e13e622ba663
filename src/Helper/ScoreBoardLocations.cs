/*
 * Two score board sources, global and local, with fixed numbers.
 */
namespace Sweeper.Helper
{
    public enum ScoreBoardLocations
    {
        Global = 0,
        Local = 1
    }
}
