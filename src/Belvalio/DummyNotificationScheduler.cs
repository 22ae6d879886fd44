namespace Belvalio
{
    /// <summary>
    /// Scheduler that registers nothing, for builds where notifications are not scheduled.
    /// </summary>
    public class DummyNotificationScheduler : INotificationScheduler
    {
        public void TryRegister()
        {
        } 
    }
}
