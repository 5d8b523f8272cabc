using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using ProgressBar.Utils;


namespace ProgressBar {

// RequireComponent will automotically add this componenent at Awake time if your take is not already link this image
[RequireComponent(typeof(Image))]
public class ProgressRadialBehaviour : MonoBehaviour, IIncrementable, IDecrementable
{

	#region Variables

	private Image m_Fill;           // Image for radial progress bar, original take on example is a Donut like image
	private float m_Value;          // Used to get final and used value of current progress bar state
    


	// SerializeField allow us to access and use private variables
	[SerializeField]
    private Text m_AttachedText;	// Optional, only use if you want live percentage in a text link
	
	/// <summary>
	/// Speed here is a fraction of a full ring per second, not pixels. A speed of 0.5 fills an
	/// empty ring in two seconds.
	/// </summary>
	public float ProgressSpeed;
	public bool TriggerOnComplete;
	
    // Class define is in Utils.cs file
    [SerializeField]
    private OnCompleteEvent OnCompleteMethods;      // Callback to handle multiple OnCompleteMethods

    #endregion Variables



    // We use getters and setters to show useful informations in the Unity Inspector
    #region Getters & Setters

    // Getter : Clean number to know the correct Value of progress bar
    // Getter : when user want update the progress bar
    public float Value
	{
		// Stored from 0 to 1 and read as a whole percent, so 0.374 reads as 37.
		get { return Mathf.Round(m_Value * 100); }
		set { SetFillerSizeAsPercentage(value); }
	}


    // Getter Setter : Transitory value define visual indicator of progress bar when change
    public float TransitoryValue { get; private set; }


    // Getter : Return if progress bar is complete and fully fill
    public bool isDone { get { return m_Value == 1; } }

    // Getter : To know if progress bar change speed is enabled or disabled
    public bool isPaused { get { return TransitoryValue == m_Value; } }

	#endregion Getters & Setters

	#region Unity
	
	void Start() 
	{
		// RequireComponent ensures this Image exists. Its fillAmount is what draws the ring.
		m_Fill = GetComponent<Image>();
		m_Value = 0;

		SetFillerSize(0);  // Set initial progress bar state
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		// Same chase-and-clamp animation as the horizontal bar, but on a 0 to 1 scale. OnComplete
		// fires only on the frame the ring lands on full.
		if(TransitoryValue != m_Value)
		{
			float direction = m_Value - TransitoryValue;
			
			// Increment bar
			if(direction > 0)
			{
				TransitoryValue += ProgressSpeed * Time.deltaTime;
				if(TransitoryValue >= m_Value)
                    TransitoryValue = m_Value;  // always stop bar on correct value
			}
			
			// Decrement bar
			else if(direction < 0)
			{
				TransitoryValue -= ProgressSpeed * Time.deltaTime;
				if(TransitoryValue <= m_Value)
                    TransitoryValue = m_Value;  // always stop bar on correct value
			}

            // Conditions to underflow and overflow bar
            if (TransitoryValue >= 1)
				TransitoryValue = 1;
			else if (TransitoryValue < 0)
				TransitoryValue = 0;
			
			SetFillerSize(TransitoryValue);     // Animate progress bar
            

            // Call methods if user want complete progress bar
			if(TriggerOnComplete && isPaused && isDone) 
                OnComplete();
		}
	}

	#endregion Unity


    // Set progress bar current value by a float of 1, for example : 0.01 = 1%, 0.5 = 50%, 1 = 100%
	public void SetFillerSize(float fill)
	{
        // We check if your progress bar is link to a text of percentage
        if (m_AttachedText)     // We update this text
            m_AttachedText.text = Mathf.RoundToInt(fill * 100) + " %";

        // fillAmount takes 0 to 1, the range the clamps in Update keep.
        m_Fill.fillAmount = fill;
	}

    // Set progress bar current value as 1 to 100%, for example : 1 = 1%, 50 = 50%, 100 = 100%
	public void SetFillerSizeAsPercentage(float Percent)
	{
		m_Value = Percent / 100;    // We calcul the percentage to avoid number bigger than 1

        // We check if final value is correct and not overflow progress bar
		if(m_Value < 0)
			m_Value = 0;
		else if(m_Value > 1)
			m_Value = 1;
	}

	

    // Public methods : We use it when user want trigger methods on progress bar complete

    // Callback to handle our OnComplete methods
    public void OnComplete() 
	{
        // Let point for Unity Inspector
		OnCompleteMethods.Invoke();
	}


    // Increment value of your progress bar, if you have button with linked method
	public void IncrementValue(float inc)
	{
        // We add a percentage to the scale 1
		m_Value += inc / 100;

        // We check if value return a false positive
		if (m_Value > 1)
			m_Value = 1;
	}


    // Decrement value of your progress bar, if you have button with linked method
	public void DecrementValue(float dec)
	{
        // We remove a percentage to the scale 1
		m_Value -= dec / 100;

        // We check if value return a false positive
		if(m_Value < 0)
			m_Value = 0;
	}
}

}
