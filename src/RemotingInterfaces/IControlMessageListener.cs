namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Implemented by a remote client to hear the board's control notifications.
	/// </summary>
	public interface IControlMessageListener
	{
		void BacklightShutdown(bool isOn);
		void Brightness(byte brightness);
		void ExternalAlarmStatus();
		void NeedsCalibration();
		void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsButtonHeldFor);
		void PowerKeyReleased(int millisecondsButtonHeldFor);
		void Temperature(Temperature temperature);
		void TouchScreenStatus(bool enabled);
		void VoltageLow();
	}
}
