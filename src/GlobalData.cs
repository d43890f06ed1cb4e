public class GlobalData
{
    // The level being played, set by the level's start.
    public static int levelNum;
}
