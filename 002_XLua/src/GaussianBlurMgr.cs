/// <summary>
/// Empty global class: it declares no fields, methods or constructor.
/// </summary>
public class GaussianBlurMgr
{
}
