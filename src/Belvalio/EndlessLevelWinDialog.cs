/*
 * Holds the endless-level win dialog's rolling banner, continue button and two numeric labels.
 * Score and HighScore keep their value as label text, and each write refreshes the label's
 * AutoElementSize so the element fits the new text.
 */
using fertilizer.io;
using UnityEngine;
using UnityEngine.UI;
using fertilizer.ui;

namespace Belvalio
{
    public class EndlessLevelWinDialog : LevelEndDialog, IEndlessLevelWinDialog
    {
        [SerializeField] private RollingBanner banner;
        [SerializeField] private Button continueButton;
        [SerializeField] private Text score;
        [SerializeField] private Text highScore;

        public IRollingBanner Banner { get { return banner; } }

        public Button ContinueButton { get { return continueButton; } }

        public int HighScore
        {
            // The getter parses the label text back, so it throws if the text is not a plain
            // integer.
            get { return int.Parse(highScore.text); }
            set
            {
                highScore.text = value.ToString();
                highScore.GetComponent<AutoElementSize>().Refresh();
            }
        }

        public int Score
        {
            // The getter round-trips through the text, which the setter fills from the int's
            // ToString.
            get { return int.Parse(score.text); }
            set
            {
                score.text = value.ToString();
                score.GetComponent<AutoElementSize>().Refresh();
            }
        }
    }
}
