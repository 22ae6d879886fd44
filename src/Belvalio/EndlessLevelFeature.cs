/*
 * Live feature for the endless level that exposes its serialized language data and level challenge
 * through the feature interfaces.
 */
using fertilizer.livefeature;
using UnityEngine;

namespace Belvalio
{
    public class EndlessLevelFeature : LiveFeature, IEndlessLevelFeature
    {
        [SerializeField] private LiveLang lang;
        [SerializeField] private EndlessLevelChallenge challenge;

        public override ILiveLang Lang { get { return lang; } }

        public ILevelChallenge Challenge { get { return challenge; } }
    }
}
