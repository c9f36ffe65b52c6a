using System;
using System.Collections.Generic;
using SLua;

namespace Sylania
{
    /// <summary>
    /// properties
    /// </summary>
    public class Properties
    {
        /// <summary>
        /// event. PropertyChanged
        /// </summary>
        public PropertyChangedHandler PropertyChanged;

        /// <summary>
        /// Indexed directly by key; entries stay null until first touched.
        /// </summary>
        List<Property> _ftable;
        /// <summary>
        /// constructor.
        /// </summary>
        public Properties(int fCapacity)
        {
            _ftable = new List<Property>(fCapacity);
        }
        /// <summary>
        /// property count.
        /// </summary>
        public int count
        {
            // Counts null placeholders too: after GetProperty(5) on an empty table, count is 6.
            get { return _ftable.Count; }
        }
        /// <summary>
        /// clear all property
        /// </summary>
        public void Clear()
        {
            // Dropped Property objects keep their owner, so setting them still raises
            // PropertyChanged.
            _ftable.Clear();
        }
        /// <summary>
        /// invoke PropertyChanged event handler
        /// </summary>
        public void OnPropertyChanged(int key, float oldValue, float newValue)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(key, oldValue, newValue);
            }
        }
        /// <summary>
        /// get property by id, throw exception if failed.
        /// auto fill empty property between of max index if need.
        /// uncheck range before changing the value.
        /// </summary>
        public Property GetProperty(int key)
        {
            // fill
            while(_ftable.Count <= key)
            {
                // A negative key throws from the indexer below; a large key allocates every slot
                // up to it.
                _ftable.Add(null);
            }

            var prop = _ftable[key];
            if(prop == null)
            {
                // Created lazily with value 0; creation raises no event.
                prop = new Property(this, key, 0);
                _ftable[key] = prop;
            }
            return prop;
        }
        /// <summary>
        /// add value, return latest value
        /// </summary>
        public float AddValue(int id, float val)
        {
            var p = GetProperty(id);
            var v = p.value + val;
            // Goes through the setter, so the validator and both events apply; the result is the
            // sum before validation.
            p.value = v;
            return v;
        }
        /// <summary>
        /// set value, return latest value
        /// </summary>
        public float SetValue(int id, float val)
        {
            // The result is val as passed; a validator's adjustment shows only through GetValue.
            return GetProperty(id).value = val;
        }
        /// <summary>
        /// get value, return latest value
        /// </summary>
        public float GetValue(int id)
        {
            return GetProperty(id).value;
        }

        /// <summary>
        /// property changed event handle
        /// </summary>
        public delegate void PropertyChangedHandler(int id, float oldValue, float newValue);
    }
}
