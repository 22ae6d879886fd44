/*
 * Reports the Android installer string and whether the device is an emulator.
 */
namespace fertilizer.util {
	public interface IIntegrity {

		string AndroidInstaller { get; }

		bool IsAndroidEmulator { get; }
	}
}
