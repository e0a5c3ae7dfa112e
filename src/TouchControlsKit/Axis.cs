using UnityEngine;
using System;

namespace TouchControlsKit
{
    /// <summary>
    /// Represents axis for type Joystick.
    /// Created and used by TCKInnerObject class.
    /// </summary>
    [Serializable]
    public sealed class Axis
    {
        /// <summary>
        /// Inverts the axis value before updating it.
        /// </summary>
        public bool inverse = false;

        /// <summary>
        /// Updates the value member.
        /// </summary>
        public bool enabled = true;

        /// <summary>
        /// Name of the corresponding axis in the Input Manager.
        /// Is used for getting "Raw" value of corresponding axis from the game input module.
        /// </summary>
        [SerializeField]
        private string name = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="m_Name"></param>
        public Axis (string m_Name)
        {
            // Field initializers run before this body, so name is empty here and m_Name is taken.
            // Unity's deserialization can later replace it with the saved name.
            name = name == string.Empty ? m_Name : name;
        }

        /// <summary>
        /// The current axis value which is automatically corresponding to the values from game input module.
        /// </summary>
        internal float value
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets/sets name of the corresponding axis in the Input Manager.
        /// Is used for getting "Raw" value of corresponding axis from the game input module.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            
            set
            {
                // An empty string is ignored, so the axis keeps its previous name.
                if (name == value || value == string.Empty)
                    return;
                
                name = value;
            }
        }

        /// <summary>
        /// Updates axis value.
        /// </summary>
        /// <param name="m_value">New value.</param>
        internal void SetValue(float m_value)
        {
            // With inverse set, an input of 0.5 is stored as -0.5. The enabled flag is not checked
            // here.
            value = inverse ? -m_value : m_value;
        }
    }
}
