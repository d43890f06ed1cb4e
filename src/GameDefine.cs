public class GameDefine
{
    public enum DailyDataType
    {
        e_killNum,
        e_headShoot,
    }

    // One award: the object's id and its count.
    public class ObjectInfo
    {
        public int id;
        public int count;
    }
}
