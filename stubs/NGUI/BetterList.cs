// Stand-in for NGUI's BetterList<T>.
public class BetterList<T> : System.Collections.Generic.List<T>
{
}
