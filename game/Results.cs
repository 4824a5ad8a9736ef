/*
 * Drives the race result screen. Start loads this race's figures from PlayerPrefs. Update slides
 * rick right until it reaches its rest x, then raises resultScreenDisplay.run once. On the first
 * frame, Update also starts the stat coroutine. stat decides win or loss from the two times,
 * scales the bonuses by PlayerLevel, adds them to the saved totals and shows them. If a username
 * is stored, it then posts the lifetime earnings to the score server and reports the outcome
 * through resultScreenDisplay flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Results : MonoBehaviour
{
		public tk2dTextMesh playertimetext;
		public tk2dTextMesh cmptimetext;
		public tk2dTextMesh raceBonus;
		public tk2dTextMesh perfectShifts;
		public tk2dTextMesh goodShift;
		public tk2dTextMesh total;
		public float playerTm;
		public float cmptm;
		public int raceL;
		public int raceW;
		public float pshift;
		public float gshift;
		public float totalmoney;
		public Transform rick;
		public float speed;
		public Transform lose;
		public Transform win;
		public float pshiftRate;
		public float gshiftRate;
		public float winrate;
		public bool startOnce;
		public string levelAtMenu;
		public string levelAtRestart;
		public bool state;
		[System.NonSerialized]
		public static bool popUpShow;
		public int levelChangeFac;
		public bool loadingdone;
		public Transform savingData;
		public tk2dTextMesh dataStatus;
		public Transform dataIssueStatus;
		public Transform dataIssueStatusBtn;
		public GameObject scorePost;
		public GameObject targetObject = null;
		public string messageName = string.Empty;
		
		public virtual void Start ()
		{
				// stat later sends PostScore to this object, so a scene without ScorePoster fails
				// at that call.
				scorePost = GameObject.Find ("ScorePoster");
         	playerTm = PlayerPrefs.GetFloat("playerTime");
         	cmptm = PlayerPrefs.GetFloat("cmpTime");
				pshift = PlayerPrefs.GetFloat ("perfectShift");
				gshift = PlayerPrefs.GetFloat ("goodShift");
				// This loaded value is overwritten in stat before it is shown or saved.
				totalmoney = PlayerPrefs.GetInt ("totalMoney");
				// startOnce makes Update launch stat exactly once.
				startOnce = true;
				state = true;
				popUpShow = false;
				loadingdone = false;
				dataIssueStatus.active = false;
				dataIssueStatusBtn.active = false;
				savingData.active = false;
		}

		public virtual void Update ()
		{
				if (rick.position.x < -1.049647f) 
						rick.Translate (Vector3.right * speed * Time.deltaTime);
				else {
						// state lets run be raised only on the first frame after rick arrives.
						if (state)		
								resultScreenDisplay.run = true;
						state = false;
				}
				if (startOnce == true) {
						StartCoroutine (stat ());
						startOnce = false;
				}
		}
		
		public virtual IEnumerator stat ()
		{
				int raceB;
				
				//updating the total races done
				PlayerPrefs.SetInt("totalRaces", 1 + PlayerPrefs.GetInt("totalRaces"));

				int PlayerLevel = PlayerPrefs.GetInt("PlayerLevel");
				// Lower time wins, and equal times count as a loss.
				if (playerTm < cmptm) {
					win.active = true;
					lose.active = false;
					
					// Example: raceW 100 at level 2 gives a bonus of 200.
					raceB = raceW * PlayerLevel;
					//updating the total race won;
					PlayerPrefs.SetInt("totalRacesWon", 1 + PlayerPrefs.GetInt("totalRacesWon"));
					
					// The level rises only on reaching exactly 45 or 105 wins, and popUpShow marks
					// that level-up.
					if(PlayerPrefs.GetInt("totalRacesWon") == 45 || PlayerPrefs.GetInt("totalRacesWon") == 105){
						PlayerPrefs.SetInt("PlayerLevel", PlayerLevel + 1);
						popUpShow = true;
					}
				} else {
					win.active = false;
					lose.active = true;

					raceB = raceL * PlayerLevel;
				}
		
				playertimetext.text = string.Concat(playerTm.ToString(), " s ");
				playertimetext.Commit ();
		
				cmptimetext.text = string.Concat(cmptm.ToString(), " s ");
				cmptimetext.Commit ();
		
				raceBonus.text = string.Concat("+ $ ", raceB);
				raceBonus.Commit ();				
		
				//update perfect perfect shift
				PlayerPrefs.SetInt("totalPshifts", (int)(PlayerPrefs.GetInt("totalPshifts") + pshift));
				
				// Example: 3 perfect shifts, pshiftRate 10 and level 2 give 60.
				pshift *= pshiftRate * PlayerLevel;

				perfectShifts.text = string.Concat("+ $ ", pshift);
				perfectShifts.Commit ();
		
				gshift *= gshiftRate * PlayerLevel;
				goodShift.text = string.Concat("+ $ ", gshift);
				goodShift.Commit ();
				
				//total
				PlayerPrefs.SetInt("totalMoneyEarned", (int)(PlayerPrefs.GetInt("totalMoneyEarned") + pshift + gshift + raceB)); 
				scorePost.SendMessage("PostScore"); 
				
				totalmoney = pshift + gshift + raceB;
				total.text = string.Concat("+ $ ", totalmoney);
				total.Commit ();
				
				// The race total is added to the saved balance, and the sum is truncated to an
				// int.
				PlayerPrefs.SetInt ("totalMoney", (int)(totalmoney + PlayerPrefs.GetInt ("totalMoney")));
				
				// Saving happens before the network wait, so the totals persist even if the
				// request never ends.
				PlayerPrefs.Save ();
				
				
	
	
									//Name Sending after the below check is fine!
				if(PlayerPrefs.HasKey("username"))
				{
				WWWForm form = new WWWForm();
				form.AddField("api_key", server.apiKey);
				form.AddField("game_id", server.gameId);
				form.AddField("response", server.response);
				form.AddField("username", PlayerPrefs.GetString("username"));
				form.AddField("score", PlayerPrefs.GetInt("totalMoneyEarned").ToString());
			
				WWW www = new WWW(server.urlCreateScore, form);
				// The coroutine pauses here until the request finishes.
				yield return www;
				// Both outcomes set Sucess; only the status text differs.
				if(www.error == null)
				{
					Debug.Log("request completed!: " + www.data);
					dataStatus.text = string.Empty;
					dataStatus.Commit();
					resultScreenDisplay.Sucess = true;
				}
				else
				{
					Debug.Log("WWW Error: " + www.error);
					dataStatus.text = "Network Issue...";
					dataStatus.Commit();
					resultScreenDisplay.Sucess = true;
				}
				}
				else
				{
					// Without a username, nothing is posted, and the buttons and registration
					// flags are raised instead.
					dataStatus.text = string.Empty;
					dataStatus.Commit();
					resultScreenDisplay.displaybtn = true;
					resultScreenDisplay.displayReg = true;
				}
		}
}
