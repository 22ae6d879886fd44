/*
 * Offer button contract with one method toggling it active.
 */
using fertilizer.io;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.api;
using fertilizer.unity;

namespace Belvalio
{
    public interface IOfferButton
    {
        void SetActive(bool flag);
    }
}
