/*
 * Request under McsStatus asking for the screen brightness; it overrides the response type to
 * RequiresResponse.
 */
namespace Torrimex.Cip.Messages
{
	internal class CipMessageGetBrightness : CipMessage
	{
		internal CipMessageGetBrightness()
			: base(CommandType.McsStatus, MessageType.GetBrightness)
		{
		}

		internal override CipMessageResponseType CipMessageResponseType
		{
			get
			{
				return CipMessageResponseType.RequiresResponse;
			}
		}
	}
}
