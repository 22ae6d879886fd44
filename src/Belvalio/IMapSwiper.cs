/*
 * Holds UnityAction<int> listeners and receives pointer-down and pointer-up event data from
 * Unity's event system.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Belvalio
{
    public interface IMapSwiper
    {
        void AddListener(UnityAction<int> listener);
        void RemoveListener(UnityAction<int> listener);
        void RemoveAllListeners();

        void OnPointerDown(PointerEventData eventData);

        void OnPointerUp(PointerEventData eventData);
    }
}
