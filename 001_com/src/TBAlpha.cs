/// <summary>
/// Adds nothing, so it behaves exactly as TweenAlpha.
/// </summary>
public class TBAlpha : TweenAlpha
{
}
