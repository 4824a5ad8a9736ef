using UnityEngine;

/*
*  Struct PlayerStruct contains score result for each player
*  Name
*  Score
*/
[System.Serializable]
public struct PlayerStruct {
	/*
	Player's name
	*/
	public string name;
/*
    Player's score
*/
	public string score;
	
/*
    inicialize a player with given parameter
*/
	public PlayerStruct(string n,string s) {
		// Score is kept as text, so "10" sorts before "9" when compared as strings.
		name=n;
		score=s;
	}
	
}
