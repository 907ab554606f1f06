/*
 * Lists the states a transfer can be in; Idle is the only one.
 */
namespace LibComms
{
    public enum TransferStatus
    {
        Idle,
    }
}
