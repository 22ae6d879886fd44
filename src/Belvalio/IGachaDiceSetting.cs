/*
 * Weighted gacha entry that names a dice and holds its dice handle.
 */
using LitJson;

namespace Belvalio
{
    public interface IGachaDiceSetting : IHasWeight
    {
        string DiceName { get; }

        IDiceHandle Dice { get; }
    }
}
