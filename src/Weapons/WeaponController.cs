namespace Game.Weapons;

public class WeaponController : MonoBehaviour
{
    public Weapon[] WeaponSlots;
    public Weapon CurrentWeapon;

    public bool WeaponSlotIsEmpty(int slot)
    {
        return !WeaponSlots[slot];
    }

    public void ChooseSlot(int slot)
    {
        CurrentWeapon = WeaponSlots[slot];
    }
}
