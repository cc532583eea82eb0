/// <summary>
/// Callback that receives one value of the chosen type T.
/// </summary>
public delegate void ShopNumBuyDelegate<T>(T value);
