/*
 * Exposes data of type T that a cache can take as an update.
 */
using Text = System.Text;

namespace fenlaNex.Mobile.Cache
{
    public interface ICacheUpdateable<T>
    {
        T GetUpdateData();
    }
}
