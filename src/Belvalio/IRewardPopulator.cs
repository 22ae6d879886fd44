/*
 * View whose Init takes a list of treasure sprites.
 */
using System.Collections.Generic;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface IRewardPopulator : IComponent, IView
    {
        void Init(List<Sprite> treasures);
    }
}
