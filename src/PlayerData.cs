/// <summary>
/// The object GETPLAYERDATA returns, holding the weapon data.
/// </summary>
public class PlayerData
{
    public WeaponData WeaponData = new WeaponData();
}
