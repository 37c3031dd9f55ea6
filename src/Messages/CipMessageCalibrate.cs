/*
 * Request under McsStatus that starts calibration and carries no payload.
 */
namespace Torrimex.Cip.Messages
{
	internal class CipMessageCalibrate : CipMessage
	{
		internal CipMessageCalibrate()
			: base(CommandType.McsStatus, MessageType.Calibrate)
		{
		}
	}
}
