/*
 * Read-only meta settings. They cover supported languages, a rating dialog delay, a rating level
 * array and a dismiss limit, and a float LiveRefresh. They also hold many integer values named
 * after features such as gacha, events and offers, plus session counts for first purchase and
 * offers.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IMetaSettings
    {
        List<string> SupportedLanguages { get; }
        int GachaLevel { get; }
        float RatingDialogDelay { get; }
        int[] RatingLevels { get; }
        int RateDismissLimit { get; }
        int FortuneTellerLevel { get; }
        int EndlessLevelLevel { get; }
        int DiamondsLevel { get; }
        int ResourcesLevel { get; }
        int EventsLevel { get; }
        int EnergyContainerLevel { get; }
        int DiceBagLevel { get; }
        int TimeMachineLevel { get; }
        int FirstPurchaseLevel { get; }
        int FirstPurchaseSessions { get; }
        int OfferLevel { get; }
        int OfferSessions { get; }
        float LiveRefresh { get; }


        int DailyLevelLevel { get; }
    }
}
