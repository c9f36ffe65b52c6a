namespace Sylania.Assets
{
    /// <summary>
    /// Files by project path (e.g. "Assets/Data/Strings/base-zhCN.xml"), served from the archives
    /// added to it.
    /// </summary>
    public interface IFileSystem
    {
        string name { get; }
        bool AddSubFileSystem(string fileName, byte[] fileBytes);
        void Close();
        bool FindFile(string path);
        byte[] LoadFile(string path);
        void Reload(string fileName, byte[] fileBytes, string fileHash);
        void BeginWrite(string fileName);
        void EndWrite(string fileName, byte[] fileBytes);
    }
}
