using UnityEngine;

/*
*   Store main parameter to link with the server
*   Server: Scoreoid
*	Web address: http://www.scoreoid.com/
*   
*/
[System.Serializable]
public class server : MonoBehaviour {
/*
* Unit creating a new score
*/
	public static string urlCreateScore="http://www.scoreoid.com/api/createScore";
	/*
	* Unit providing the list of all avail scores
	*/
	public static string urlGetScore="http://api.scoreoid.com/v1/getScores";
	/*
	* Unit providing the list of best scores.
	*/
	public static string urlGetBestScore="http://api.scoreoid.com/v1/getBestScores";
	/*
	* Unit providing the given player position
	*/
	public static string urlGetPlayerRank="http://api.scoreoid.com/v1/getPlayerRank";
	/*
	* Used to register a new player
	*/
	public static string urlCreatePlayer="http://api.scoreoid.com/v1/createPlayer";
	/*
	* Used to update useer profile
	*/
	public static string urlEditPlayer="http://api.scoreoid.com/v1/editPlayer";
	
	/// <summary>
	/// Same createScore path as urlCreateScore, but on https and the www host.
	/// </summary>
	public static string url="https://www.scoreoid.com/api/createScore";
	
	/*APIKEY for secure communication with the server
	API response format can be xml/json
	
	*/
	public static string apiKey="YOUR_API_KEY";
	
	/*
	* Unit identifying the game
	*/
	public static string gameId="YOUR_GAME_ID";
	
	/// <summary>
	/// Reply format requested from the service, xml or json as the note above says. Any code
	/// reading replies must parse this same format.
	/// </summary>
	public static string response="xml";
	
	
	public void Main () {}
}
