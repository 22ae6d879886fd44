/*
 * First-purchase offer data: a product ID and diamond, gold and gacha roll counts, all settable.
 * It also has a FirstPurchaseDialog prefab handle and a list of ITimeInterval timings.
 */
using fertilizer.io;
using fertilizer.timer;
using System.Collections.Generic;

namespace Belvalio
{
    public interface IFirstPurchase
    {
        string ProductID { 
            get;
            set;
        }

        int DiamondsCount { 
            get;
            set; 
        }

        int GoldCount {
            get;
            set;
        }

        int GachaRollCount {
            get;
            set;
        }

        IPrefabHandle<FirstPurchaseDialog> DialogHandle { get; }

        List<ITimeInterval> Timings { get; }
    }
}
