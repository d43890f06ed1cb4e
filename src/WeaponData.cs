public class WeaponData
{
    // The weapon class: 1 assault rifle, 2 sniper rifle, 3 machine gun.
    public int wpn_type;
}
