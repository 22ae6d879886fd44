/*
 * Overlay whose Show and Hide take a requester object, plus a parameterless Hide overload.
 * WaitUntilHidden gives callers a promise to wait on.
 */
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ILoadingOverlay
    {
        bool IsVisible { get; }
        IPromise WaitUntilHidden { get; }

        void SetMessage(string message);

        void ShowSpinner(bool flag);

        void Show(object requester);

        void Show(object requester, bool closeWithButton, string message);

        void Hide(object requester);
        void Hide();
    }
}
