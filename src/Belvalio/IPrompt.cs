/*
 * Dialog with an icon image, a text label and a read-write PromptPayload.
 */
using fertilizer.unity;
using UnityEngine.UI;

namespace Belvalio
{
    public interface IPrompt : IDialog
    {
        Image Icon { get; }
        Text Text { get; }
        PromptPayload Payload { get; set; }
        
    }
}
