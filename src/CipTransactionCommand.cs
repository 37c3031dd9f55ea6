/*
 * Wraps a CipMessage as a queueable ICommand. Its Execute runs the transaction on the
 * CipControllerWorker singleton and returns that call's result.
 */
using Torrimex.Navsuite.CommandQueue;

namespace Torrimex.Cip
{
    public class CipTransactionCommand : ICommand
    {
        private readonly CipMessage _CipMessage;
        internal CipTransactionCommand(CipMessage cipMessage)
        {
            _CipMessage = cipMessage;
        }
        public object Execute() { return CipControllerWorker.Instance.DoTransaction(_CipMessage); }
    }
}
