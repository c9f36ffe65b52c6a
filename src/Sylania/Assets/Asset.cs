/*
 * Wraps one Unity object loaded from a package, together with its load state, its progress and
 * one-shot Loading and Loaded callbacks. The loader reports through OnLoading and OnLoaded. Users
 * take and release references with AddRef and RemoveRef. The constructor holds a reference on the
 * owning package, which is released together with the asset's own entry once the count returns to
 * zero.
 */
using System;
using UnityEngine;
using SLua;

namespace Sylania.Assets
{
    [CustomLuaClass]
    public class Asset : IAsset
    {
        private string _name;
        private string _path;
        /// <summary>
        /// Starts at 0, so the first AddRef brings it to 1, and the RemoveRef that brings it back
        /// to 0 frees the object.
        /// </summary>
        private int _ref;
        private Type _type;
        private bool _isDone;
        private bool _isLoading;
        private float _progress;
        private UnityEngine.Object _obj;
        private Package _package;

        public Asset(Package package, string name, string path, Type assetType)
        {
            _type = assetType;
            _name = name;
            _path = path;
            _package = package;

            if (_package != null)
                _package.AddRef();
        }

        public event Action Loaded;
        public event Action Loading;

        public string name { get { return _name; } }

        public string path { get { return _path; } }

        public Package package { get { return _package; } }

        public bool isDone { get { return _isDone; } }

        public bool isLoading { get { return _isLoading; } }

        public float progress { get { return _progress; } }

        public Type type { get { return _type; } }

        public UnityEngine.Object Get()
        {
            return _obj;
        }

        public string AsText()
        {
            var textAsset = _obj as TextAsset;
            // Returns null when the object is not a TextAsset or has not been loaded yet.
            return textAsset != null ? textAsset.text : null;
        }

        public void OnLoading(float progress)
        {
            _isLoading = true;
            // Loading fires only when the progress value changes. After a call that returns
            // normally, the handlers are cleared so they run once. A handler that throws is logged
            // and stays subscribed.
            if (_progress != progress)
            {
                _progress = progress;
                if (Loading != null)
                {
                    try
                    {
                        Loading();
                        Loading = null;
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError(ex);
                    }
                }
            }
        }

        public void OnLoaded(UnityEngine.Object obj)
        {
            // Drives progress to 1 first, so Loading fires if it has not already reported
            // completion. The state is then set before Loaded fires, so handlers see isDone and
            // the object through Get().
            OnLoading(1);
            _obj = obj;
            _isLoading = false;
            _isDone = true;
            if (Loaded != null)
            {
                try
                {
                    Loaded();
                    Loaded = null;
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                }
            }
        }

        public void AddRef()
        {
            _ref++;
        }

        public void RemoveRef()
        {
            _ref--;
            if (_ref == 0)
            {
                _obj = null;
                if (_package != null)
                {
                    _package.RemoveAsset(this);
                    _package.RemoveRef();
                }
            }
        }

        public override string ToString()
        {
            // For example "icon:2#12345": name, reference count, hash code.
            return string.Format("{0}:{1}#{2}", _name, _ref, GetHashCode());
        }
    }
}
