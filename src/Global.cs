/// <summary>
/// State shared by the game's scenes: the current level, the score and the count of each kind of
/// item collected.
/// </summary>
public static class Global
{
    public static int levelNum;
    public static int score;
    public static int glassBottlesCollected;
    public static int soupCansCollected;
    public static int sodaCansCollected;
    public static int plasticBottlesCollected;
    public static int plasticBagsCollected;
    public static int strawsCollected;
    public static int sixPacksCollected;
}
