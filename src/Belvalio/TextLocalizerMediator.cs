/*
 * Localizes a text view once, at registration. It looks up the view's key in the language service,
 * applies the view's casing mode (all upper, all lower or first letter upper) and writes the
 * result into the view's text component.
 */
using fertilizer;
using fertilizer.util;
using judo;

namespace Belvalio
{
    public class TextLocalizerMediator : ViewMediator<TextLocalizer>
    {
        [Inject]
        public ILang Lang { get; set; }

        private const string KeyFont = "Font";

        public override void OnRegister()
        {
            base.OnRegister();

            Localize();
        }

        private void Localize()
        {
            string localized = Lang.Get(View.Key);
            // Any other mode leaves the looked-up string unchanged.
            switch (View.TextMode)
            {
                case TextLocalizer.Mode.AllUpper:
                    localized = localized.ToUpper();
                    break;
                case TextLocalizer.Mode.AllLower:
                    localized = localized.ToLower();
                    break;
                case TextLocalizer.Mode.FirstUpper:
                    localized = Strings.UppercaseFirst(localized);
                    break;
            }
            View.Text.text = localized;
        }
    }
}
