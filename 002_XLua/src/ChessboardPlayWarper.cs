/// <summary>
/// Empty class with no members; its xLua wrapper registers it for Lua.
/// </summary>
public class ChessboardPlayWarper
{
}
