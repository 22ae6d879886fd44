/*
 * Tier data: short and full names, a percentage Range, a resource reward, and best and worst
 * integers. It also has three sprites, name and rank colours and an index, and LoadResources takes
 * a resource manager.
 */
using System;
using fertilizer.io;

namespace Belvalio
{
    public interface ITier
    {
        string ShortName { get; }
        string TierName { get; }
        fertilizer.Range Percentage { get; }
        ResourceReward ResourceReward { get; }
        
        int Best { get; }
        int Worst { get; }
        UnityEngine.Sprite Ornament { get; }
        UnityEngine.Sprite Background { get; }
        UnityEngine.Sprite ListItem { get; }
        UnityEngine.Color NameColor { get; }
        UnityEngine.Color RankColor { get; }
        int TierIndex { get; }
        void LoadResources(IResourceManager resourceManager);
    }
}
