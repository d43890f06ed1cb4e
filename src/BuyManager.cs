public class BuyManager
{
    // The shop's kinds of item, by the ids that guides award.
    public enum EN_KindType
    {
        e_M4A1 = 2,
    }
}
