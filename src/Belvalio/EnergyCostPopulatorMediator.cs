/*
 * Keeps the energy cost label of an EnergyCostPopulator in step with the selected level's cost. It
 * refreshes once when enabled. While enabled, it refreshes again on energy cost changes and on
 * live events whose bonus changes the energy cost modifier. Both listeners are removed on disable.
 */
using strange.extensions.mediation.impl;
using fertilizer.unity;
using UnityEngine;
using Belvalio;
using UnityEngine.UI;
using fertilizer.sync;

namespace Belvalio
{
    public class EnergyCostPopulatorMediator : ViewMediator<EnergyCostPopulator> {

        [Inject]
        public IMetaRecorder MetaRecorder { get; set; }

        [Inject]
        public LiveEventSignal LiveEventSignal { get; set; }

		[Inject]
		public EnergyCostChangeSignal EnergyCostChangeSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
        }

        public override void OnEnabled()
        {
            UpdateCost();
            // Listeners are added here and removed in OnDisabled, so each enable registers each of
            // them once.
            EnergyCostChangeSignal.AddListener(UpdateCost);
            LiveEventSignal.AddListener(OnLiveEvent);
        }

        public override void OnDisabled()
        {
            base.OnDisabled();
            LiveEventSignal.RemoveListener(OnLiveEvent);
            EnergyCostChangeSignal.RemoveListener(UpdateCost);
        }

        void OnLiveEvent(ILiveEvent liveEvent, bool active)
        {
            // Only bonus events whose EnergyCostModifier is not exactly 1 trigger a refresh. The
            // active flag is not checked.
            if(liveEvent is IBonusLiveEvent && (liveEvent as IBonusLiveEvent).EnergyCostModifier != 1)
            {
                UpdateCost();
            }
        }

        void UpdateCost()
        {
            // With no selected level, the label keeps its previous text.
            if (MetaRecorder.SelectedLevel != null)
            {
                View.CostText.text = MetaRecorder.LevelEnergyCost.ToString();
            }
        }
    }
}
