/*
 * Platform abstraction that returns the external storage location as a string.
 */
using DeviceManagerAdmin.FactoriesBle;
namespace DeviceManagerAdmin.Controls
{
    public interface IFileSystem
    {
        string GetExternalStorage();
	}
}
