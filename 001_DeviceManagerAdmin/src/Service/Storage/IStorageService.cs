/*
 * Contract for writing, reading and listing text files by name in one storage folder.
 */
using System.Collections.Generic;

namespace DeviceManagerAdmin.Service.Storage
{
    public interface IStorageService
    {
        void WriteFile(string fileName, string data);

        string ReadFile(string fileName);

        string GetFilePath(string fileName);

        List<string> getAllFileInPath();
    }
}
