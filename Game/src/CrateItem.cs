/// <summary>
/// Food items by their slot in GameController.items[]: the two life items InstantiateItem drops.
/// </summary>
public enum CrateItem { Pretzel = 0, Hoagie = 1 };
