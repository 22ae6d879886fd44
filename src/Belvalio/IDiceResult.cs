/*
 * Dice outcome with a settable face result and rotation, a Roll call, and a link to another
 * IDiceResult.
 */
using LitJson;
using UnityEngine;

namespace Belvalio
{
    public interface IDiceResult
    {
        int Result { get; set; }
        
        int Roll();

        Vector3 Rotation { get; set; }

        IDiceResult RevertTo { get; set; }
    }
}
