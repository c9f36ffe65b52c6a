/*
 * Holds one float value with an optional validator that can adjust or cancel a change, and reports
 * each accepted change first to its own ValueChanged listeners and then to the owning Properties
 * object.
 */
using System;
using SLua;

namespace Sylania
{
    /// <summary>
    /// property
    /// </summary>
    public class Property
    {
        /// <summary>
        /// event. ValueChanged
        /// </summary>
        public System.Action<int, float, float> ValueChanged;

        Properties _owner;
        int _id;
        float _value;
        Func<float, float, float> _validator;
        /// <summary>
        /// constructor
        /// </summary>
        public Property(Properties owner, int id, float value)
        {
            _owner = owner;
            _id = id;
            _value = value;
        }

        /// <summary>
        /// set validator
        /// </summary>
        public void SetValidator(Func<float, float, float> validator)
        {
            _validator = validator;
        }
        /// <summary>
        /// property index.
        /// </summary>
        public int id { get { return _id; } }

        /// <summary>
        /// property value.
        /// </summary>
        public float value
        {
            get { return _value; }
            set
            {
                // change
                if(_value != value)
                {
                    var oldValue = _value;
                    if(_validator != null)
                    {
                        // The validator receives the old and proposed values and returns the value
                        // to store; returning the current value cancels the change with no events,
                        // e.g. a clamp to 0..100 with current 100 and proposed 120 returns 100.
                        value = _validator(oldValue, value);
                        if(_value == value)
                        {
                            return;
                        }
                    }
                    _value = value;

                    // invoke event
                    if(ValueChanged != null)
                    {
                        // Both notifications carry the stored value, which may differ from what
                        // the caller assigned.
                        ValueChanged(_id, oldValue, _value);
                    }
                    // invoke events
                    if(_owner != null)
                    {
                        _owner.OnPropertyChanged(_id, oldValue, _value);
                    }
                }
            }
        }
    }
}
