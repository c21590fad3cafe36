/*
 * Exposes one PropertyChanging event typed with the library's own handler delegate.
 */
namespace Newtonsoft.Json.ObservableSupport
{
    public interface INotifyPropertyChanging
    {
        event PropertyChangingEventHandler PropertyChanging;
    }
}
