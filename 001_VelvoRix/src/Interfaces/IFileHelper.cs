/*
 * Declares one operation that saves document data, given as a string, under a file name.
 */
namespace VelvoRix.Interfaces
{
    public interface IFileHelper
    {
        void SaveDocument(string fileName, string fileData);
    }
}
