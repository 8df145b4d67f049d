/*
 * Internal handler signature pairing a sender with CheckBoxCellClickedEventArgs, following the
 * .NET event pattern.
 */
namespace MSIManager
{
    internal delegate void CheckBoxCellClickedEventHandler(object sender, CheckBoxCellClickedEventArgs eventArgs);
}
