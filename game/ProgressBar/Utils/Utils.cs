using UnityEngine;
using UnityEngine.Events;

namespace ProgressBar.Utils 
{
	// Class used for a public and serializeable callback
	[System.Serializable]
	public class OnCompleteEvent : UnityEvent {}

	// Interfaces for progress bars that can be moved up or down by a percentage
	public interface IIncrementable { void IncrementValue(float inc); }
	public interface IDecrementable { void DecrementValue(float dec); }



    // Class for elements information on progress bar
    public class FillerProperty
    {
        /// <summary>
        /// Pixel width that counts as 100%. ProgressBarBehaviour takes it from the fill rect at
        /// Start.
        /// </summary>
        public float MaxWidth;      // MaxWidth of progress bar
        public float MinWidth;      // MinWidth, ACTUALLY no used but can be change by user

        // Constructor
        public FillerProperty(float Min, float Max)
        {
            this.MinWidth = Min;
            this.MaxWidth = Max;
        }
    }



    // Class for general progress bar elements
    public class ProgressValue
    {
        // Private properties
        private float m_Value;
        /// <summary>
        /// Used only by Normalized and the percent getters. A max of zero makes Normalized divide
        /// by zero. PercentAsInt truncates rather than rounds, so 49.9 gives 49.
        /// </summary>
        private float m_MaxValue;


        // Constructor
        public ProgressValue(float value, float MaxValue)
        {
            this.m_Value = value;
            this.m_MaxValue = MaxValue;
        }


        /// <summary>
        /// Stores the value without clamping, so callers keep it in range.
        /// </summary>
        public void Set(float newValue)
        {
            this.m_Value = newValue;
        }


        // getter
        public float AsFloat { get { return m_Value; } }

        // getter
        public int AsInt { get { return (int)m_Value; } }

        // getter
        public float Normalized { get { return m_Value / m_MaxValue; } }

        // getter
        public float PercentAsFloat { get { return Normalized * 100; } }

        // getter
        public float PercentAsInt { get { return (int)PercentAsFloat; } }
    }
}
