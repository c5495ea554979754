/*
 * Declares opening and saving files from string or byte content, with saves returning a string,
 * and loading a file by name as a string.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IFileService
    {
        void OpenFile(string filename, string content);
        void OpenFile(string filename, byte[] content);

        string SaveFile(string filename, string content);
        string SaveFile(string filename, byte[] content);

        string LoadFile(string filename);
	}
}
