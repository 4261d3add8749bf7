/*
 * Reads and writes the ShowRefGraph flag through a getter and setter pair.
 */
namespace Telvenor.Core.Service
{
    public interface ISettingsService
    {
        void SetShowRefGraph(bool value);
        bool GetShowRefGraph();
    }
}
