/*
 * Page that pairs a LevelMeta with a UI Button.
 */
using UnityEngine.UI;

namespace Belvalio
{
    public interface IFirstTimeFlowPage
    {
        LevelMeta Level { get; }

        Button Button { get; }
    }
}
