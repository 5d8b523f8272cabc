using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using ProgressBar.Utils;


namespace ProgressBar {

/// <summary>
/// Horizontal bar whose fill grows with driven distance. Internal values are in pixels of the fill
/// rect, and Value converts them to and from whole percent.
/// </summary>
public class ProgressBarBehaviour : MonoBehaviour, IIncrementable, IDecrementable {

	public float arttir;
	public float arttir2;

	/// <summary>
	/// Latch so each trigger step adds to the bar only once, even though Update sees the same step
	/// for many frames. A trigger clears it, and a lower step sets it again.
	/// </summary>
	bool ok;
	#region Variables

	// SerializeField allow us to access and use private variables
	[SerializeField] private RectTransform m_FillRect;

	private FillerProperty m_FillerInfo;
	private ProgressValue m_Value;


	#region Option
	[SerializeField]
    private Text m_AttachedText;		// Optional, only use if you want live percentage in a text link

	public int ProgressSpeed;
    public bool TriggerOnComplete;

    // Class define is in Utils.cs file
    [SerializeField]
    private OnCompleteEvent OnCompleteMethods;		// Callback to handle multiple OnCompleteMethods
	#endregion


	private float XOffset;							// Pixel offset for the UI elements width centering
	
	#endregion Variables



	// We use getters and setters to show useful informations in the Unity Inspector
	#region Getters & Setters

    // Getter : Clean number to know the correct Value of progress bar
    // Getter : when user want update the progress bar
	public float Value
	{
		// Pixels are read back as a whole percent. With MaxWidth 300, a fill of 121 px is 40.33
		// and reads as 40.
		get { return Mathf.Round(m_Value.AsFloat / m_FillerInfo.MaxWidth * 100); }
		set { SetFillerSizeAsPercentage(value); }
	}

    // Getter Setter : Transitory value define visual indicator of progress bar when change
    public float TransitoryValue { get; private set; }


    // Getter : Return if progress bar is complete and fully fill
	public bool isDone { get { return m_Value.AsFloat == m_FillerInfo.MaxWidth; } }

    // Getter : To know if progress bar change speed is enabled or disabled
	public bool isPaused { get { return TransitoryValue == m_Value.AsFloat; } }

	#endregion Getters & Setters

	#region Unity

	void Start() 
	{
		// We create a list of all informations we need to make calcul
		ok = true;



		// The fill rect's width at Start becomes the 100% width, so the rect must be laid out at
		// full size before Start runs.
		m_FillerInfo = new FillerProperty(0, m_FillRect.rect.width);
		m_Value = new ProgressValue(0, m_FillerInfo.MaxWidth);

        // Needed to always have the filler aligned at the left-center of it's container
		XOffset = (this.transform.GetComponent<RectTransform>().rect.width - m_FillRect.rect.width) / 2;

		SetFillerSize(0);  // Set initial progress bar state
	}


	// Update is called once per frame
	void Update () 
	{
		// Distance is counted in steps of 25 and floored. For example, 1260 gives 50.4, which
		// floors to 50.
		arttir = crasher.distance;

		arttir2 = arttir / 25;
		arttir2 = Mathf.FloorToInt(arttir2);


		// Each trigger step adds 2% once. There are 50 trigger steps in all, so reaching step 100
		// fills the bar to 100%. Only exact equality is tested, so a frame that jumps past a
		// trigger step never adds its 2%.
		if ( arttir2 == 100 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 99 ) {
			ok = true;
		}

		if ( arttir2 == 98 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 97 ) {
			ok = true;
		}

		if ( arttir2 == 96 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 95 ) {
			ok = true;
		}

		if ( arttir2 == 94 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 93 ) {
			ok = true;
		}

		if ( arttir2 == 92 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}
		
		if ( arttir2 == 91 ) {
			ok = true;
		}

		if ( arttir2 == 90 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}
		
		if ( arttir2 == 89 ) {
			ok = true;
		}

		if ( arttir2 == 88 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}
		
		if ( arttir2 == 87 ) {
			ok = true;
		}

		if ( arttir2 == 86 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}
		
		if ( arttir2 == 85 ) {
			ok = true;
		}

		if ( arttir2 == 84 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 83 ) {
			ok = true;
		}

		if ( arttir2 == 82 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 81 ) {
			ok = true;
		}

		if ( arttir2 == 80 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 79 ) {
			ok = true;
		}

		if ( arttir2 == 78 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 76 ) {
			ok = true;
		}

		if ( arttir2 == 75 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 74 ) {
			ok = true;
		}

		if ( arttir2 == 73 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 72 ) {
			ok = true;
		}

		if ( arttir2 == 71 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 70 ) {
			ok = true;
		}

		if ( arttir2 == 69 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 68 ) {
			ok = true;
		}

		if ( arttir2 == 67 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 66 ) {
			ok = true;
		}

		if ( arttir2 == 65 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 64 ) {
			ok = true;
		}

		if ( arttir2 == 63 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 62 ) {
			ok = true;
		}

		if ( arttir2 == 61 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 60 ) {
			ok = true;
		}

		if ( arttir2 == 59 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 58 ) {
			ok = true;
		}

		if ( arttir2 == 57 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 56 ) {
			ok = true;
		}

		if ( arttir2 == 55 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 54 ) {
			ok = true;
		}

		if ( arttir2 == 53 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 52 ) {
			ok = true;
		}

		if ( arttir2 == 51 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 50 ) {
			ok = true;
		}

		if ( arttir2 == 49 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 48 ) {
			ok = true;
		}

		if ( arttir2 == 47 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 46 ) {
			ok = true;
		}

		if ( arttir2 == 45 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 44 ) {
			ok = true;
		}

		if ( arttir2 == 43 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 42 ) {
			ok = true;
		}

		if ( arttir2 == 41 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 40 ) {
			ok = true;
		}

		if ( arttir2 == 39 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 38 ) {
			ok = true;
		}

		if ( arttir2 == 37 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 36 ) {
			ok = true;
		}

		if ( arttir2 == 35 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 34 ) {
			ok = true;
		}

		if ( arttir2 == 33 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 32 ) {
			ok = true;
		}

		if ( arttir2 == 31 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 30 ) {
			ok = true;
		}

		if ( arttir2 == 29 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 28 ) {
			ok = true;
		}

		if ( arttir2 == 27 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 26 ) {
			ok = true;
		}

		if ( arttir2 == 25 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 24 ) {
			ok = true;
		}

		if ( arttir2 == 23 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 22 ) {
			ok = true;
		}

		if ( arttir2 == 21 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 20 ) {
			ok = true;
		}

		if ( arttir2 == 19 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 18 ) {
			ok = true;
		}

		if ( arttir2 == 17 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 16 ) {
			ok = true;
		}

		if ( arttir2 == 15 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 14 ) {
			ok = true;
		}

		if ( arttir2 == 13 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 12 ) {
			ok = true;
		}

		if ( arttir2 == 11 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 10 ) {
			ok = true;
		}

		if ( arttir2 == 9 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 8 ) {
			ok = true;
		}

		if ( arttir2 == 7 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 6 ) {
			ok = true;
		}

		if ( arttir2 == 5 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 4 ) {
			ok = true;
		}

		if ( arttir2 == 3 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}

		if ( arttir2 == 2 ) {
			ok = true;
		}

		if ( arttir2 == 1 && ok == true ) {
			IncrementValue(2);
			ok = false;
		}



		// Step 0 arms the latch so step 1 can fire.
		if (arttir2 == 0) {
			ok = true;
		}



		// OnComplete is checked only inside this block, so it fires on the frame the animation
		// lands on full, not on every frame after.
		if (TransitoryValue != m_Value.AsFloat) 
		{
			float direction = m_Value.AsFloat - TransitoryValue;

			// Increment bar
			if (direction > 0) 
			{
				// ProgressSpeed is in pixels per second here. At 60 fps with speed 120, the fill
				// moves 2 px per frame.
				TransitoryValue += ProgressSpeed * Time.deltaTime;
				if (TransitoryValue > m_Value.AsFloat)
					TransitoryValue = m_Value.AsFloat;	// always stop bar on correct value
			}

			// Decrement bar
			else if (direction < 0) 
			{
				TransitoryValue -= ProgressSpeed * Time.deltaTime;
				if (TransitoryValue < m_Value.AsFloat)
					TransitoryValue = m_Value.AsFloat;	// always stop bar on correct value
			}

            // Conditions to underflow and overflow bar
			if (TransitoryValue >= m_FillerInfo.MaxWidth)
				TransitoryValue = m_FillerInfo.MaxWidth;
			else if (TransitoryValue < 0)
				TransitoryValue = 0;


			SetFillerSize(TransitoryValue);		// Animate progress bar


            // Call methods if user want complete progress bar
			if (TriggerOnComplete && isPaused && isDone)
				OnComplete();
		}
	}

	#endregion Unity


    // Set progress bar filler width, from 0 up to the maximum width of the filler
	public void SetFillerSize(float Width)
	{
        // We check if your progress bar is link to a text of percentage
		if (m_AttachedText) // We update this text
			m_AttachedText.text = Mathf.Round(Width / m_FillerInfo.MaxWidth * 100) + " %";

		// The fill is anchored to the left edge and inset by XOffset, so only its width has to
		// change.
		this.m_FillRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, XOffset, Width);
	}

    // Set progress bar current value as 1 to 100%, for example : 1 = 1%, 50 = 50%, 100 = 100%
	public void SetFillerSizeAsPercentage(float Percent)
	{
		// Percent is turned into pixels. Out-of-range input is clamped by writing back through
		// Value, which re-enters this method once with 0 or 100.
		m_Value.Set(m_FillerInfo.MaxWidth * Percent / 100);

        // We check if final value is correct and not overflow progress bar
		if (Value < 0)
			Value = 0;
		else if (Value > 100)
			Value = 100;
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
		// Value is rounded when read, so each increment starts from a whole percent. The setter
		// then scales the result back to pixels.
		Value += inc;

        // We check if value return a false positive
		if (Value > 100)
			Value = 100;
	}


    // Decrement value of your progress bar, if you have button with linked method
	public void DecrementValue(float dec)
	{
		Value -= dec;

        // We check if value return a false positive
		if (Value < 0)
			Value = 0;
	}
}

}
