using System;

namespace Sylania.Assets
{
    /// <summary>
    /// A referenced asset: Get() is valid once isDone; the holder calls RemoveRef when done.
    /// </summary>
    public interface IAsset
    {
        event Action Loaded;
        string path { get; }
        bool isDone { get; }
        UnityEngine.Object Get();
        void AddRef();
        void RemoveRef();
    }
}
