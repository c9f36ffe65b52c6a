namespace Sylania.Assets
{
    /// <summary>
    /// Files by project path (e.g. "Assets/Data/Strings/base-zhCN.xml"), served from the archives
    /// added to it.
    /// </summary>
    public interface IFileSystem
    {
        bool AddSubFileSystem(string fileName, byte[] fileBytes);
        void Close();
        byte[] LoadFile(string path);
        void Reload(string fileName, byte[] fileBytes, string fileHash);
    }
}
