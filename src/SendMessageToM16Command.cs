/*
 * Queueable command that sends one message through the CipControllerWorker it was given when
 * executed. Unlike the transaction command, it returns null rather than a reply.
 */
using Torrimex.Navsuite.CommandQueue;

namespace Torrimex.Cip
{
	class SendMessageToM16Command : ICommand
	{
		private CipControllerWorker _CipControllerWorker;
		private CipMessage _Request;
		
		internal SendMessageToM16Command(CipControllerWorker cipControllerWorker,
			CipMessage request) 
		{
			_CipControllerWorker = cipControllerWorker;
			_Request = request;
		}
	    public object Execute() 
		{
			_CipControllerWorker.SendMessageToM16(_Request);
		    return null;
	    }	
	}
}
