/*
 * Four bullet kinds; Straight is the first, default value.
 */
namespace EnumeratorCollection
{
    public enum EBulletType
    {
        Straight,
        Homing,
        Shotgun,
        SwitchLane
    }
}
