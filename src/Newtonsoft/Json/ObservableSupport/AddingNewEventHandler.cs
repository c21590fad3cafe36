/*
 * Event delegate taking the sender and an AddingNewEventArgs, returning nothing.
 */
namespace Newtonsoft.Json.ObservableSupport
{
    public delegate void AddingNewEventHandler(object sender, AddingNewEventArgs e);
}
