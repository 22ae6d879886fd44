/*
 * Integer offer contents: gold, diamonds and dice hunts.
 */
using UnityEngine;
namespace Belvalio
{
    public interface IOfferContents
    {
        int Gold { get; }
        int Diamonds { get; }
        int DiceHunts { get; }
    }
}
