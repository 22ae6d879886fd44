/*
 * Runs the energy refill dialog. It either spends diamonds to fill energy to the maximum, or
 * grants energy after a rewarded ad. Both paths save the player, lock the buttons and play energy
 * particles from the view's start point. When the particles finish, they unlock the buttons,
 * broadcast the new energy value and close the dialog.
 */
using System;
using fertilizer.ads;
using fertilizer.payments;
using UnityEngine;
using UnityEngine.UI;
using fertilizer.analytics;
using FyberPlugin;

namespace Belvalio
{
    public class EnergyRefillDialogMediator : DirectPurchaseDialogMediator<EnergyRefillDialog>
    {
        [Inject] public EnergyChangedSignal EnergyChanged { get; set; }
        [Inject] public IMetaRecorder MetaRecorder { get; set; }
        [Inject] public IEnergyParticles EnergyParticles { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();

            // The bottom button only closes the dialog and grants nothing.
            View.BottomButton.onClick.AddListener(close);
        }

        protected override IHardCurrencyPack DirectPurchasePack { get { return HardCurrencySettings.DirectPurchaseDiamondPack; } }
        protected override int ActionDiamondPrice { get { return ResourcePriceSettings().EnergyFillPrice; } }
        protected override bool DiamondsVisible { get { return true; } }

        protected override void Action()
        {
            // The price is read again here rather than from ActionDiamondPrice, so both give the
            // same setting value.
            int actionDiamondPrice = ResourcePriceSettings().EnergyFillPrice;
            GameResources price = new GameResources(0, actionDiamondPrice);
            // reduce diamonds
            InventoryController.Consume(price, ResourceSink.FILLENERGY, (IEpisode)null, null);
            Diamonds.Change(-actionDiamondPrice);
            // Fills exactly up to the maximum. For example, MaxEnergy 30 and Energy 12 give 18.
            int requestValue = Player.Data.MaxEnergy - Player.Data.Energy;
            InventoryController.AddEnergy(requestValue, ResourceSource.FILLENERGY);

            Player.Save();

            // Buttons stay locked until the particle animation resolves, so a second tap cannot
            // run another purchase or ad reward while the first is still animating.
            SetButtonsInteractable(false);

            EnergyParticles.Add(requestValue, View.ParticleStartPosition).Then(() =>
            {
                SetButtonsInteractable(true);
                EnergyChanged.Dispatch(Player.Data.Energy);
                close();
            });
        }
        
        protected override void AdViewedAction()
        {
            // An ad grants only what the selected level costs beyond current energy. For example,
            // LevelEnergyCost 5 and Energy 2 add 3.
            int requestValue = MetaRecorder.LevelEnergyCost - Player.Data.Energy;
            
            InventoryController.AddEnergy(requestValue, ResourceSource.WATCHTOPLAY);
            Player.Save();

            SetButtonsInteractable(false);
            
            EnergyParticles.Add(requestValue, View.ParticleStartPosition).Then(() =>
            {
                SetButtonsInteractable(true);
                EnergyChanged.Dispatch(Player.Data.Energy);
                close();
            });
        }

        protected override IAPSource IAPSource { get { return Belvalio.IAPSource.EnergyRefill; } }
        protected override float OfferWatchAdProbability { get { return ResourcePriceSettings().OfferEnergyWithAdProbability; } }
        
        protected override AdOfferEvent.Placement Placement { get { return AdOfferEvent.Placement.EnergyRefillDialog; } }

        private void SetButtonsInteractable(bool interactable)
        {
            View.BottomButton.interactable = interactable;
            View.BuyButton.interactable = interactable;
            View.ActionButton.interactable = interactable;
            View.WatchAdButton.interactable = interactable;
        }
    }
}
