using UnityEngine;

/*
*  Class carUserPlace allow to navigate through different  place easily
* 
*  Different place is:
* 
*				DISPLAY			VARIABLE NAME
*			Menu		   	-----	(mene)
*			Avail Cars	   	-----	(carSelection)
*			Garage			-----	(garage)
* 
*/
[System.Serializable]
public class carUserPlace : MonoBehaviour {
	
/*
   True if the user point on Menu
*/
	public static bool mene = true;
	/*
	  True if the user point On Avail cars
	*/
	public static bool carSelection;
	/*
	  True if the user point on Garage
	*/
	public static bool garage;
	
	/*
	* This is a static function, it can be called by all classes
	* It enables or disables functionality corresponding to the user move
	*@parameter:
	*		string id:
	*					"mene"				-->Menu
	*					"carSelection"		-->Avail Cars
	*					"garage"			-->Garage
	*/
	public static void currentPlace(string id){
		// Matching is exact and case-sensitive. A known id leaves exactly one flag true. An
		// unknown id, such as "Garage", changes nothing and keeps the previous place.
		if(id=="mene"){
			mene=true;
			carSelection=false;
			garage=false;
		}else if(id=="carSelection"){
			mene=false;
			carSelection=true;
			garage=false;
		}else if(id=="garage"){
			mene=false;
			carSelection=false;
			garage=true;
		}
	}
	
public void Update () {}
	
	public void Main () {}
}
