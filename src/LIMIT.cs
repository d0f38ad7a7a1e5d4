/// <summary>
/// Kinds of level limit; only MOVES, value 0, is defined.
/// </summary>
public enum LIMIT
{
	MOVES=0
}
