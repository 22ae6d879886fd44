/*
 * SetChest assigns a sprite to the chest at the given integer index.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IPrelevelChallenge
    {
        void SetChest (int num, Sprite sprite);
    }
}
