/// <summary>
/// An activity's states; as ints, UnBegin is 0 and GetOver 3.
/// </summary>
public enum EN_ACTIVITYSTATE
{
    UnBegin,
    Begin,
    CanGet,
    GetOver,
}
