/*
 * Shows a username window, posts the entered name with the saved total earnings to a server, and
 * saves the name on the device once the server's XML reply holds no error element. Start hides the
 * window and ends the flow at once when a username is already saved. Otherwise Update shows the
 * window only while runThisScript is set, closeApp is clear and tutorialWin.tutorialPop is set.
 * EnterBtnPressed screens the text, hides both buttons and starts creatingPlayer. A network
 * failure, a non-XML reply or an error reply brings the buttons back, while success or
 * skipBtnPressed ends the flow. Every ending path sets CheckingUser.isDone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
[Serializable]
public class Username : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform userNameWin;
	public tk2dTextMesh userNameText;
	public tk2dTextMesh statusText;
	public UnityEngine.Transform statusobj;
	public UnityEngine.Transform enterBtn;
	public UnityEngine.Transform skipBtn;
	public UnityEngine.Color btnColorOn = new UnityEngine.Color(1,1,1,1);
	public UnityEngine.Color btnColorOff = new UnityEngine.Color(0.4f,0.4f,0.4f,1);
	/// <summary>
	/// Current button colour, eased in Update toward btnColorOn while correctLogin is set and
	/// toward btnColorOff otherwise.
	/// </summary>
	UnityEngine.Color btnColor = new UnityEngine.Color(0.4f,0.4f,0.4f,1);
	string username1 = "Please Enter A Username";
	/// <summary>
	/// Filled from userNameText in EnterBtnPressed, then sent and saved by creatingPlayer.
	/// </summary>
	string username = "Please Enter a Username";
	string password = "";
	bool correctLogin = false;
	/// <summary>
	/// Status message; each stage overwrites it and copies it into statusText.
	/// </summary>
	public string label = "Please Wait";
	public string labelSt ="Please Enter a Username";
	public float windowW = 200;
	public float windowH = 300;
	public float W = 210;
	public float H = 300;
	public float usernmaeH = 55;
	public float btnx = 52;
	public float btny;
	public float btnw = 40;
	public float btnh = 26;
	public float tx = 13;
	public float ty;
	public float tw = 36;
	public float th = 10;
	public UnityEngine.GUIStyle style;
	public float labelx = 25;
	public float labely;
	public float labelw = 185;
	public float labelh = 128;
	public bool check = false;
	public bool playerexit = false;
	public bool runThisScript = true;
	/// <summary>
	/// Static, so Start resets it on every load; it becomes true there only when a username is
	/// already saved.
	/// </summary>
	[NonSerialized]
	public static bool isDone=false;
	public bool showSkipbtn = true;
	public bool showEnterbtn = true;
	public float btnx2 = 120;
	public float btny2;
	public float btnw2 = 50;
	public float btnh2 = 26;
	public UnityEngine.AudioClip audioClip;
	public UnityEngine.AudioSource audioSource;
	/// <summary>
	/// While true, Update keeps the window hidden.
	/// </summary>
	[NonSerialized]
	public static bool closeApp=false;
	public float Swidth;
	
	public float Sheight;
	
	public float screenH;
	
	public float screenW;
	
	public float Sratio;
	
	public float guiRatio;
	
	public float sWidth;
	
	public UnityEngine.Vector3 GUIsF;
	
	public UnityEngine.Texture aTexture;
	public float labelx1 = -110;
	public float labely1;
	public float labelw1 = 100;
	public float labelh1 = 30;
	/// <summary>
	/// UI scale against a 480-pixel-wide layout: a 960-pixel-wide screen gives guiRatio 2, so GUIsF
	/// is (2, 2, 1).
	/// </summary>
	public virtual void  Awake (){
		sWidth = UnityEngine.Screen.width;
		guiRatio = sWidth/480;
		
		GUIsF = new UnityEngine.Vector3(guiRatio, guiRatio, 1);
	}
	/// <summary>
	/// Resets the statics and flags, because static values survive scene reloads.
	/// </summary>
	public virtual void  Start (){
		runThisScript = true;
		isDone = false;
		showSkipbtn = true;
		showEnterbtn = true;
		audioSource = this.gameObject.AddComponent("AudioSource") as UnityEngine.AudioSource;
		closeApp = false;
		userNameWin.active=false;
		// A saved username skips the whole flow, so the window is never shown.
		if(UnityEngine.PlayerPrefs.HasKey("username")){
			runThisScript = false;
			isDone = true;
			CheckingUser.isDone=true;
		}
		
		screenH = UnityEngine.Screen.height;
		screenW = UnityEngine.Screen.width;
		// Gap between the screen's aspect ratio and the Swidth/Sheight reference: 1920x1080
		// against 480x320 gives 1.778 - 1.5, about 0.278.
		Sratio = screenW/screenH-Swidth/Sheight;
	}
	public virtual void  Update (){
		if(runThisScript == true){
			// Four units per second: easing a channel from 0.4 to 1 takes about 0.15 seconds.
			float speed = UnityEngine.Time.deltaTime*4;
			UnityEngine.Color targetColor = (correctLogin) ? btnColorOn : btnColorOff;
			btnColor.r = UnityEngine.Mathf.MoveTowards(btnColor.r, targetColor.r, speed);
			btnColor.g = UnityEngine.Mathf.MoveTowards(btnColor.g, targetColor.g, speed);
			btnColor.b = UnityEngine.Mathf.MoveTowards(btnColor.b, targetColor.b, speed);
			btnColor.a = UnityEngine.Mathf.MoveTowards(btnColor.a, targetColor.a, speed);
			// The window waits until the tutorial has been dismissed, which sets tutorialPop.
			if(!closeApp && tutorialWin.tutorialPop==true)userNameWin.active=true;
			else userNameWin.active=false;
		}else userNameWin.active=false;
	}
	public virtual void  OnGUI (){}
	
	/// <summary>
	/// Coroutine started by EnterBtnPressed; both buttons stay hidden until one of the failure
	/// paths below shows them again.
	/// </summary>
	public virtual System.Collections.IEnumerator  creatingPlayer (){
		UnityEngine.Debug.Log("i am  in test file ");
		UnityEngine.WWWForm form = new UnityEngine.WWWForm();
		form.AddField("api_key", server.apiKey);
		form.AddField("game_id", server.gameId);
		form.AddField("response", server.response);
		form.AddField("username", username);
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player sends a score of 0.
		form.AddField("score", UnityEngine.PlayerPrefs.GetInt("totalMoneyEarned").ToString());
		
		UnityEngine.WWW www = new UnityEngine.WWW(server.urlCreatePlayer, form);
		label = "waiting ........";
		statusText.text = label;
		statusText.Commit();
		UnityEngine.Debug.Log("username->"+username);
		// Suspends the coroutine until the request finishes; the status text shows the waiting
		// message meanwhile.
		yield return www;
		if (www.error == null) {
			label = "007";
		UnityEngine.Debug.Log("request completed!: " + www.data);            
		
		System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
		// With no resolver, external DTDs and entities in the reply are not fetched.
		xmlDoc.XmlResolver = null;
		
		// A reply that is not XML counts as a failed request: both buttons come back.
		try { xmlDoc.LoadXml(www.data); } catch (System.Xml.XmlException) {playerexit = true;label=  "Internet issue.........";statusText.text= label;statusText.Commit();skipBtn.active = true;enterBtn.active = true;yield break;}
		
		// Any error element anywhere in the reply counts as rejection, and the message assumes the
		// name is taken.
		System.Xml.XmlNodeList errors = xmlDoc.GetElementsByTagName("error");
		if(errors.Count>0){
				label = "Already Exits, Try again";
				statusText.text= label;
				statusText.Commit();
				playerexit = true;
				skipBtn.active = true;
				enterBtn.active = true;
			
		}else{
			// Clearing runThisScript makes Update hide the window, and the saved key makes the
			// next Start skip the flow.
			runThisScript = false;
			CheckingUser.isDone=true;
			UnityEngine.PlayerPrefs.SetString("username",username);
		}
        }else {
		playerexit = true;
		UnityEngine.Debug.Log("WWW Error: "+ www.error);  
			label=  "Internet issue.........";
			statusText.text= label;
			statusText.Commit();
			playerexit = true;
		skipBtn.active = true;
				enterBtn.active = true;
		}
    }
	/// <summary>
	/// Scales the IMGUI matrix so a layout built at screenWidth x screenHeight fills the real
	/// screen: 480x320 on 960x640 gives scale (2, 2). parseFloat turns the ints into floats so the
	/// division does not truncate.
	/// </summary>
	public static void  AutoResize (int screenWidth, int screenHeight){
		UnityEngine.Vector2  resizeRatio = new UnityEngine.Vector2(UnityEngine.Screen.width / UnityScript.Lang.UnityBuiltins.parseFloat(screenWidth), UnityEngine.Screen.height / UnityScript.Lang.UnityBuiltins.parseFloat(screenHeight));   
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS (UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3 (resizeRatio.x, resizeRatio.y, 1));   
		}
	
	/// <summary>
	/// Applies the current GUI.matrix scale to position and size; MultiplyVector ignores
	/// translation. With scale (2, 2), Rect(10, 20, 100, 30) becomes (20, 40, 200, 60).
	/// </summary>
	public static UnityEngine.Rect  GetResizedRect (UnityEngine.Rect rect){
		UnityEngine.Vector2 pos = new UnityEngine.Vector2(rect.x, rect.y);   
		UnityEngine.Vector2 posMod = UnityEngine.GUI.matrix.MultiplyVector(pos);   
		UnityEngine.Vector2 sizeMod = UnityEngine.GUI.matrix.MultiplyVector(new UnityEngine.Vector2(rect.width, rect.height));   
		return new UnityEngine.Rect(posMod.x, posMod.y, sizeMod.x, sizeMod.y);   
		}
	public virtual void  EnterBtnPressed (){
		statusobj.active = true;
		statusText.text = label;
		statusText.Commit();
		username = userNameText.text;
		if(username.Contains("Please"))UnityEngine.Debug.Log(" pleaase contain");
		if(username.Contains("Enter"))UnityEngine.Debug.Log(" Enter contain");
		if(username.Contains("Username"))UnityEngine.Debug.Log(" Username contain");
		// Rejects any name holding a prompt word in one of the two listed spellings. The check is
		// case-sensitive, so the placeholder and "SuperUser" fail but "USER" passes.
		if(!username.Contains("Please")
		   && !username.Contains("please")
		    && !username.Contains("Enter")
			&& !username.Contains("enter")
			&& !username.Contains("Username")
			&& !username.Contains("username")
			&& !username.Contains("user")
			&& !username.Contains("User")
			
			){
			if (username == "") {check = true;label=  "Enter Valid Username";statusText.text= label;statusText.Commit();} else {
			check = true;
			UnityEngine.Debug.Log(username);
			// Hiding the buttons stops a second request while one is pending.
			StartCoroutine(creatingPlayer());
				enterBtn.active = false;
				skipBtn.active = false;
			
		}}else{
			   check = true;
			label= "Enter Valid Username";statusText.text= label;statusText.Commit();
		}
	
	}
	/// <summary>
	/// Ends the flow without saving a name, so the window comes back on the next load.
	/// </summary>
	public virtual void  skipBtnPressed (){
		runThisScript = false;
		CheckingUser.isDone=true;
		userNameWin.active=false;
		
	}
public virtual void  Main (){}
}
