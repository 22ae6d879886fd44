/*
 * Lists eight face kinds, numbered implicitly from 0 to 7 in declaration order.
 */
namespace Belvalio
{
    public enum FaceType
    {
        Sword,
        Shield,
        Star,
        Lightning,
        Empty,
        Random,
        Loot,
        Spiral
    }
}
