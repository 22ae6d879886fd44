/*
 * Options dialog with music, sound and credits buttons; SetState takes music, sound and instant
 * flags.
 */
using UnityEngine.UI;

namespace Belvalio
{
    public interface IOptionsDialog : IDialog
    {
        Button MusicButton { get; }
        Button SoundButton { get; }
        Button CreditsButton { get; }

        void SetState(bool musics, bool sounds, bool instant);
    }
}
