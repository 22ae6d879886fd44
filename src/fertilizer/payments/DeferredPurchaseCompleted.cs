/*
 * Unity event whose listeners receive a Unity Purchasing Product.
 */
using UnityEngine.Events;
using UnityEngine.Purchasing;

namespace fertilizer.payments
{
  public class DeferredPurchaseCompleted : UnityEvent<Product>
  {
  }
}
