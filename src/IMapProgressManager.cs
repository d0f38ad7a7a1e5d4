/// <summary>
/// Where the map's progress is kept.
/// </summary>
public interface IMapProgressManager
{
    /// <summary>The stars won on this level (0 when it has not been won).</summary>
    int LoadLevelStarsCount(int level);
}
