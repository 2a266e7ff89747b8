/// <summary>
/// Empty global class with no fields, methods or constructor declared.
/// </summary>
public class SdkMgr
{
}
