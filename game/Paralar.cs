/*
 * Runs an upgrade shop with five tracks (benzin, guc, kalkan, kg, speed), each with three tiers,
 * and keeps all its state in PlayerPrefs. Start writes starting values while the tiltPlayTimes key
 * is below 1. Update then rereads para and every tier flag each frame and shows or hides each
 * tier's objects to match. The public Arttir methods spend para on the next tier and write the new
 * stat, para and flag back. The purchases work from values that Update cached, and their writes
 * are picked up only when Update next reads PlayerPrefs, so the two halves talk only through the
 * stored keys.
 */
using UnityEngine;

public class Paralar : MonoBehaviour {
	/// <summary>
	/// para, guc and kalkan are refreshed from PlayerPrefs in every Update.
	/// </summary>
	public static int para;
	public static int guc;
	public static int kalkan;


	/// <summary>
	/// kg and speed are set only inside their purchase methods, from the value stored before that
	/// purchase, so they lag one purchase behind PlayerPrefs.
	/// </summary>
	public static int kg;

	public static int speed;



	/// <summary>
	/// Read from PlayerPrefs only just before a benzin purchase adds to it.
	/// </summary>
	public static float benzin;
	
	/// <summary>
	/// For each track, objects 1 to 3 and their _1, _2 and _3 twins are switched on and off
	/// together by Update from the matching flag. The arti object is only ever hidden, when tier 3
	/// is owned.
	/// </summary>
	public GameObject benzin1;
	public GameObject benzin2;
	public GameObject benzin3;
	
	public GameObject benzin1_1;
	public GameObject benzin2_2;
	public GameObject benzin3_3;
	
	public GameObject benzinarti;
	
	/// <summary>
	/// Cached copies of the PlayerPrefs flags. A value of 1 means the tier is bought. A missing key
	/// reads as 0, which the purchase methods treat as not bought.
	/// </summary>
	public int benzin1ac;
	public int benzin2ac;
	public int benzin3ac;
	
	
	
	
	
	
	
	
	//guc
	
	public GameObject guc1;
	public GameObject guc2;
	public GameObject guc3;
	
	public GameObject guc1_1;
	public GameObject guc2_2;
	public GameObject guc3_3;
	
	public GameObject gucarti;
	
	public int guc1ac;
	public int guc2ac;
	public int guc3ac;
	
	
	
	
	
	
	//kalkan
	
	public GameObject kalkan1;
	public GameObject kalkan2;
	public GameObject kalkan3;
	
	public GameObject kalkan1_1;
	public GameObject kalkan2_2;
	public GameObject kalkan3_3;
	
	public GameObject kalkanarti;



	
	
	public int kalkan1ac;
	public int kalkan2ac;
	public int kalkan3ac;
	
	
	
	//kg
	
	
	public GameObject kg1;
	public GameObject kg2;
	public GameObject kg3;
	
	public GameObject kg1_1;
	public GameObject kg2_2;
	public GameObject kg3_3;
	
	public GameObject kgarti;
	

	
	public int kg1ac;
	public int kg2ac;
	public int kg3ac;
	
	
	
	
	//hiz
	
	public GameObject speed1;
	public GameObject speed2;
	public GameObject speed3;
	
	public GameObject speed1_1;
	public GameObject speed2_2;
	public GameObject speed3_3;
	
	public GameObject speedarti;
	


	
	
	public int speed1ac;
	public int speed2ac;
	public int speed3ac;
	

	
	
	
	void Start () {
		
		// A missing tiltPlayTimes key reads as 0. On that run it seeds benzin 20, guc 1100, level
		// 1 and levelkac 1, then raises the counter so later runs skip this block. para is not
		// seeded, so it starts at 0.
		if (PlayerPrefs.GetInt("tiltPlayTimes",0) < 1) {
			PlayerPrefs.SetFloat("benzin",20);
			PlayerPrefs.SetInt("guc",1100);
			PlayerPrefs.SetInt("level",1);
			PlayerPrefs.SetInt("levelkac",1);
			PlayerPrefs.SetInt("tiltPlayTimes",PlayerPrefs.GetInt("tiltPlayTimes",0) + 1);
			
		}
		
		
	}
	
	void Update () {
		

		
		// Reread every frame, so the para deducted by a purchase method shows up here on the next
		// frame.
		para = PlayerPrefs.GetInt("para");
		guc = PlayerPrefs.GetInt("guc");

		kalkan = PlayerPrefs.GetInt("kalkan");

		
		
		// Each flag is reloaded and mirrored onto its two objects. If the stored flag is not 1,
		// both are hidden.
		benzin1ac = PlayerPrefs.GetInt("benzin1ac");
			if (benzin1ac == 1) {
			benzin1.SetActive(true);
			benzin1_1.SetActive(true);
		}
			else {
			benzin1.SetActive(false);
			benzin1_1.SetActive(false);
		}
		
		benzin2ac = PlayerPrefs.GetInt("benzin2ac");
		if (benzin2ac == 1) {
			benzin2.SetActive(true);
			benzin2_2.SetActive(true);
		}
		else {
			benzin2.SetActive(false);
			benzin2_2.SetActive(false);
		}

		
		benzin3ac = PlayerPrefs.GetInt("benzin3ac");
		if (benzin3ac == 1) {
			benzin3.SetActive(true);
			benzin3_3.SetActive(true);
			// Only the tier 3 branch touches benzinarti, and only to hide it. No branch here shows
			// it again.
			benzinarti.SetActive(false);
		}
		else {
			benzin3.SetActive(false);
			benzin3_3.SetActive(false);
		}
		
		
		//guc
		guc1ac = PlayerPrefs.GetInt("guc1ac");
		// The guc, kalkan, kg and speed blocks below repeat the benzin pattern with their own keys
		// and objects.
		if (guc1ac == 1) {
			guc1.SetActive(true);
			guc1_1.SetActive(true);
		}
		else {
			guc1.SetActive(false);
			guc1_1.SetActive(false);
		}
		
		guc2ac = PlayerPrefs.GetInt("guc2ac");
		if (guc2ac == 1) {
			guc2.SetActive(true);
			guc2_2.SetActive(true);
		}
		else {
			guc2.SetActive(false);
			guc2_2.SetActive(false);
		}
		
		guc3ac = PlayerPrefs.GetInt("guc3ac");
		if (guc3ac == 1) {
			guc3.SetActive(true);
			guc3_3.SetActive(true);
			gucarti.SetActive(false);
		}
		else {
			guc3.SetActive(false);
			guc3_3.SetActive(false);
		}



		//kalkan
		
		kalkan1ac = PlayerPrefs.GetInt("kalkan1ac");
		if (kalkan1ac == 1) {
			kalkan1.SetActive(true);
			kalkan1_1.SetActive(true);
		}
		else {
			kalkan1.SetActive(false);
			kalkan1_1.SetActive(false);
		}
		
		kalkan2ac = PlayerPrefs.GetInt("kalkan2ac");
		if (kalkan2ac == 1) {
			kalkan2.SetActive(true);
			kalkan2_2.SetActive(true);
		}
		else {
			kalkan2.SetActive(false);
			kalkan2_2.SetActive(false);
		}
		
		kalkan3ac = PlayerPrefs.GetInt("kalkan3ac");
		if (kalkan3ac == 1) {
			kalkan3.SetActive(true);
			kalkan3_3.SetActive(true);
			kalkanarti.SetActive(false);
		}
		else {
			kalkan3.SetActive(false);
			kalkan3_3.SetActive(false);
		}



		//kg
		
		
		kg1ac = PlayerPrefs.GetInt("kg1ac");
		if (kg1ac == 1) {
			kg1.SetActive(true);
			kg1_1.SetActive(true);
		}
		else {
			kg1.SetActive(false);
			kg1_1.SetActive(false);
		}
		
		kg2ac = PlayerPrefs.GetInt("kg2ac");
		if (kg2ac == 1) {
			kg2.SetActive(true);
			kg2_2.SetActive(true);
		}
		else {
			kg2.SetActive(false);
			kg2_2.SetActive(false);
		}

		kg3ac = PlayerPrefs.GetInt("kg3ac");
		if (kg3ac == 1) {
			kg3.SetActive(true);
			kg3_3.SetActive(true);
			kgarti.SetActive(false);
		}
		else {
			kg3.SetActive(false);
			kg3_3.SetActive(false);
		}




		//hiz
		speed1ac = PlayerPrefs.GetInt("speed1ac");
		if (speed1ac == 1) {
			speed1.SetActive(true);
			speed1_1.SetActive(true);
		}
		else {
			speed1.SetActive(false);
			speed1_1.SetActive(false);
		}
		
		speed2ac = PlayerPrefs.GetInt("speed2ac");
		if (speed2ac == 1) {
			speed2.SetActive(true);
			speed2_2.SetActive(true);
		}
		else {
			speed2.SetActive(false);
			speed2_2.SetActive(false);
		}

		speed3ac = PlayerPrefs.GetInt("speed3ac");
		if (speed3ac == 1) {
			speed3.SetActive(true);
			speed3_3.SetActive(true);
			speedarti.SetActive(false);
		}
		else {
			speed3.SetActive(false);
			speed3_3.SetActive(false);
		}









}
	
	
	/// <summary>
	/// Picks the tier from the flags and para that Update cached this frame, not from fresh
	/// PlayerPrefs reads. Tier 1 costs 100 and adds 32, tier 2 costs 200 and adds 30, and tier 3
	/// costs 300 and adds 39. Starting from the seeded 20, the three tiers give 52, 82 and 121. If
	/// para is below the price of the chosen tier, nothing is written.
	/// </summary>
	public void BenzinArttir1 () {
		
		if (benzin1ac == 0) {
			
			if (para >= 100) {
				
				// Read fresh from PlayerPrefs, so the addition starts from the stored total.
				benzin = PlayerPrefs.GetFloat("benzin");
				PlayerPrefs.SetFloat("benzin",benzin + 32);
				PlayerPrefs.SetInt("para",para - 100);
				// Shows the tier object at once. Its _1 twin appears on the next Update, after the
				// flag below is stored.
				benzin1.SetActive(true);
				PlayerPrefs.SetInt("benzin1ac",1);
			}

		}

		else if (benzin1ac == 1 && benzin2ac == 0) {
			
			if (para >= 200) {
				benzin = PlayerPrefs.GetFloat("benzin");
				PlayerPrefs.SetFloat("benzin",benzin + 30);
				PlayerPrefs.SetInt("para",para - 200);
				benzin2.SetActive(true);
				PlayerPrefs.SetInt("benzin2ac",1);
				
				
			}
		}
		
		else if (benzin1ac == 1 && benzin2ac == 1  && para>=300) {
			
			benzin = PlayerPrefs.GetFloat("benzin");
			PlayerPrefs.SetFloat("benzin",benzin + 39);
			PlayerPrefs.SetInt("para",para - 300);
			benzin3.SetActive(true);
			PlayerPrefs.SetInt("benzin3ac",1);
			
			
			
		}
		
		

	}



	/// <summary>
	/// Uses the same tier order and prices as BenzinArttir1, but every tier adds a flat 200.
	/// Starting from the seeded 1100, the three tiers give 1300, 1500 and 1700.
	/// </summary>
	public void GucArttir1 () {
		
		if (guc1ac == 0) {
			
			if (para >= 100) {
				
				guc = PlayerPrefs.GetInt("guc");
				PlayerPrefs.SetInt("guc",guc + 200);
				PlayerPrefs.SetInt("para",para - 100);
				guc1.SetActive(true);
				PlayerPrefs.SetInt("guc1ac",1);
			}
			
		}
		
		else if (guc1ac == 1 && guc2ac == 0) {
			
			if (para >= 200) {
				guc = PlayerPrefs.GetInt("guc");
				PlayerPrefs.SetInt("guc",guc + 200);
				PlayerPrefs.SetInt("para",para - 200);
				guc2.SetActive(true);
				PlayerPrefs.SetInt("guc2ac",1);
				
				
			}
		}
		
		else if (guc1ac == 1 && guc2ac == 1  && para>=300) {
			
			guc = PlayerPrefs.GetInt("guc");
			PlayerPrefs.SetInt("guc",guc + 200);
			PlayerPrefs.SetInt("para",para - 300);
			guc3.SetActive(true);
			PlayerPrefs.SetInt("guc3ac",1);
			
			
			
		}
		
		
		
	}






	/// <summary>
	/// Uses the same tiers and prices, but kalkan is overwritten with the tier number instead of
	/// being added to. After the matching purchase, the stored value is 1, 2 or 3.
	/// </summary>
	public void KalkanArttir1 () {
		
		if (kalkan1ac == 0) {
			
			if (para >= 100) {
				
				kalkan = PlayerPrefs.GetInt("kalkan");
				PlayerPrefs.SetInt("kalkan",1);
				PlayerPrefs.SetInt("para",para - 100);
				kalkan1.SetActive(true);
				PlayerPrefs.SetInt("kalkan1ac",1);
			}
			
		}
		
		else if (kalkan1ac == 1 && kalkan2ac == 0) {
			
			if (para >= 200) {
				kalkan = PlayerPrefs.GetInt("kalkan");
				PlayerPrefs.SetInt("kalkan",2);
				PlayerPrefs.SetInt("para",para - 200);
				kalkan2.SetActive(true);
				PlayerPrefs.SetInt("kalkan2ac",1);
				
				
			}
		}
		
		else if (kalkan1ac == 1 && kalkan2ac == 1  && para>=300) {
			
			kalkan = PlayerPrefs.GetInt("kalkan");
			PlayerPrefs.SetInt("kalkan",3);
			PlayerPrefs.SetInt("para",para - 300);
			kalkan3.SetActive(true);
			PlayerPrefs.SetInt("kalkan3ac",1);
			
			
			
		}
		
		
		
	}





	/// <summary>
	/// Same scheme as KalkanArttir1 for kg. It stores the tier number, 1, 2 or 3, at prices of 100,
	/// 200 and 300.
	/// </summary>
	public void KGArttir1 () {
		
		if (kg1ac == 0) {
			
			if (para >= 100) {
				
				kg = PlayerPrefs.GetInt("kg");
				PlayerPrefs.SetInt("kg",1);
				PlayerPrefs.SetInt("para",para - 100);
				kg1.SetActive(true);
				PlayerPrefs.SetInt("kg1ac",1);
			}
			
		}
		
		else if (kg1ac == 1 && kg2ac == 0) {
			
			if (para >= 200) {
				kg = PlayerPrefs.GetInt("kg");
				PlayerPrefs.SetInt("kg",2);
				PlayerPrefs.SetInt("para",para - 200);
				kg2.SetActive(true);
				PlayerPrefs.SetInt("kg2ac",1);
				
				
			}
		}
		
		else if (kg1ac == 1 && kg2ac == 1  && para>=300) {
			
			kg = PlayerPrefs.GetInt("kg");
			PlayerPrefs.SetInt("kg",3);
			PlayerPrefs.SetInt("para",para - 300);
			kg3.SetActive(true);
			PlayerPrefs.SetInt("kg3ac",1);
			
			
			
		}
		
		
		
	}





	/// <summary>
	/// Same scheme again for speed. The static speed field keeps the value from before this
	/// purchase, not the tier just written.
	/// </summary>
	public void SpeedArttir1 () {
		
		if (speed1ac == 0) {
			
			if (para >= 100) {
				
				speed = PlayerPrefs.GetInt("speed");
				PlayerPrefs.SetInt("speed",1);
				PlayerPrefs.SetInt("para",para - 100);
				speed1.SetActive(true);
				PlayerPrefs.SetInt("speed1ac",1);
			}
			
		}
		
		else if (speed1ac == 1 && speed2ac == 0) {
			
			if (para >= 200) {
				speed = PlayerPrefs.GetInt("speed");
				PlayerPrefs.SetInt("speed",2);
				PlayerPrefs.SetInt("para",para - 200);
				speed2.SetActive(true);
				PlayerPrefs.SetInt("speed2ac",1);
				
				
			}
		}
		
		else if (speed1ac == 1 && speed2ac == 1  && para>=300) {
			
			speed = PlayerPrefs.GetInt("speed");
			PlayerPrefs.SetInt("speed",3);
			PlayerPrefs.SetInt("para",para - 300);
			speed3.SetActive(true);
			PlayerPrefs.SetInt("speed3ac",1);
			
			
			
		}
		
		
		
	}
	
	


}
