using System.Collections;
using UnityEngine;

[System.Serializable]
public class LeaderBoard : MonoBehaviour
{
// A custom data structure of the arrays
// is built for easy data management
// and it is used to hold the scores data
// that have been got from the dataset.
public PlayerStruct[] playersScore = new PlayerStruct[10];
public int totalentries ;
public tk2dTextMesh[] playerName;
public tk2dTextMesh[] playerScore;



public void Start () 
{	
	StartCoroutine(getBestScore());
}

public void Update () 
{
}

public IEnumerator getBestScore () 
{
	WWWForm form = new WWWForm();
	// Asks for at most ten players in descending score order, matching the ten playersScore slots.
	form.AddField( "api_key", server.apiKey);
	form.AddField( "game_id", server.gameId);
	form.AddField( "response", server.response);	
	form.AddField( "order_by", "score");
	form.AddField( "order", "desc");	
	form.AddField( "limit", "10");	
	WWW www=new WWW(server.urlGetBestScore,form);
	yield return www;	
	Debug.Log(" i am7 ");
	if(www.error == null)
	Debug.Log("request completed!: " + www.data);
	   else
	     { Debug.Log("WWW Error: "+ www.error); yield break; }
	
	System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
	// With no resolver the parser fetches no external entities or DTDs.
	xmlDoc.XmlResolver = null;
	// The dataset is returned in XML
	// so based on the db structure
	// there is a need to get this data one by one
	// into the local variable
	// A reply that is not XML leaves the board as it is.
	try { xmlDoc.LoadXml(www.data); } catch (System.Xml.XmlException) { yield break; }
	System.Xml.XmlNodeList players = xmlDoc.GetElementsByTagName("player");
	Debug.Log(players.Count);
	totalentries = players.Count;
	// More than ten player elements would index past playersScore.
	for (int i = 0; i < players.Count; i++)
	{
		Debug.Log(players[i].Attributes["username"].Value);
		// The name comes from the player element's username attribute, and the score from the
		// score attribute of its score child.
		playersScore[i].name = players[i].Attributes["username"].Value;
		System.Xml.XmlNodeList playerContent = players[i].ChildNodes;
		for (int j=0; j < playerContent.Count; j++)
		{
			if (playerContent[j].Name == "score")
			{
				Debug.Log(playerContent[j].Attributes["score"].Value);
				// The score is kept as the returned string and never parsed to a number.
				playersScore[i].score = playerContent[j].Attributes["score"].Value;
			}
		}				
	}	
	topScorePlayer();
}

public void topScorePlayer () 
{
	int plCount = 0;
	// Ranks shown start at 1, so the first row reads "1 : name".
	int showCount = 1;
	Debug.Log(" i am in topscoreplayer fun");
	for(plCount=0;plCount < totalentries;plCount++)
	{
	 
	// assign custom structure values
	// based on the data structure set in
	// the website database 
	// as well as for testing/debugging purposes

	Debug.Log(playersScore[plCount].name + " " + playersScore[plCount].score);
	// playerName and playerScore need at least as many entries as the rows written.
	playerName[plCount].text = showCount + " : " + playersScore[plCount].name;
	playerName[plCount].Commit();
	playerScore[plCount].text = "$ " + playersScore[plCount].score;
	playerScore[plCount].Commit();
	showCount++;
	}
}
}
