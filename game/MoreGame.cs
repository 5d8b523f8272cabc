using UnityEngine;

public class MoreGame : MonoBehaviour {
	
	public GameObject[] carMeshObjs;
	
	
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value through the scene load in
	/// playgame. Start does not apply it to the models.
	/// </summary>
	public static int carIndex = 0;
	
	void Start () {
		
		
		
	}
	
	
	void Update () {


		
	}
	
	
	public void showNextcar()
	{
		carIndex++;
		// Wraps forward. With 3 models, index 2 becomes 3 and is reset to 0. carMeshObjs needs at
		// least one entry, or the indexing below fails.
		if(carIndex>carMeshObjs.Length-1)
		{
			carIndex=0;
		}
		
		// Every model is hidden first, so only the selected one is active after the next line.
		for(int i=0;i<=carMeshObjs.Length-1;i++)
		{
			carMeshObjs[i].SetActive(false);
		}
		carMeshObjs[carIndex].SetActive(true);
	}
	
	public void showPreviouscar()
	{
		carIndex--;
		if(carIndex<0)
		{
			// Wraps backward. With 3 models, going back from 0 gives 2.
			carIndex=carMeshObjs.Length-1;
		}
		
		for(int i=0;i<=carMeshObjs.Length-1;i++)
		{
			carMeshObjs[i].SetActive(false);
		}
		carMeshObjs[carIndex].SetActive(true);
		
		print("SECILI "+carMeshObjs[carIndex]);
		
	}
		
	
	//BUTTONLAR
	
	public void policecarsniper()
	{
		Application.OpenURL("market://details?id=com.welsarix.policecarsniper");
	}
	
	public void armykillersniper() 
	{
		Application.OpenURL("market://details?id=com.welsarix.armykillersniper");
	}




	public void armyswatstrike() 
	{
		Application.OpenURL("market://details?id=com.welsarix.armyswatstrike");
	}







	public void armouredsoldiercar() 
	{
		Application.OpenURL("market://details?id=com.welsarix.armouredsoldiercar");
	}







	public void driftcar3d() 
	{
		Application.OpenURL("market://details?id=com.welsarix.driftcar3d");
	}


	public void speedmotoracing3d() 
	{
		Application.OpenURL("market://details?id=com.welsarix.speedmotoracing3d");
	}








	public void chaosinthecity() 
	{
		Application.OpenURL("market://details?id=com.welsarix.chaosinthecity");
	}











	public void sniperassassin() 
	{
		Application.OpenURL("market://details?id=com.welsarix.sniperassassin");
	}








	public void taxidriversimulator() 
	{
		Application.OpenURL("market://details?id=com.welsarix.taxidriversimulator");
	}




	public void playgame()
	{
		
		// Loads the scene by name.
		Application.LoadLevel("Level 1");
	}
}
