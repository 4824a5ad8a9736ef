//
//  This class takes care of the following actions
//  1) Rickshaw Movement along x-axis 
//  2) Gear Iidicator Display
//  3) Shifting of Gear
//  4) Tackling the behaviour of Depart to Boss
//  5) Racing condition and result display
//  6) The following game UI is also taken care of x-Berry,Timer,Boss and Depart check Box
//

using System;
using UnityEngine;

public class Movement : MonoBehaviour{
	public float speed = 1.5f;
	public float velocity;
	
	public float acc = 0.1f;				// acc field -> controls acceleration
	public float[] GearSpeed;	// GearSpeed -> speed at which gear is to be changed
	public float CurrentGear = 1;
	public float Pshift=2.5f;		//Perfeact Shift
	public float Gshift=1.5f;		//Good Shift
	public float Bshift=.5f;		//Bad Shift
	//position of needle indicator
	public Transform traget;
	//Indication Needle at respective location
	public Transform blue;		
	public Transform green;
	public Transform red;
	//Arrows near the needle indicator
	public Transform greenInd;
	public Transform redInd;
	public Transform blueInd;
	public Transform target;	
	
	
	[NonSerialized]
	public static float racingDistance=250.0f;	//Distance which the player have to travel		
	public int gearchnagespeed; 		//Gear change begin speed
	public Transform[] gearArray;		//Collective Gear Indicator
	public Transform perfect;
	public Transform waitingForComp;
	
	
	public float nextShift;
	public float shiftTime;
	public bool ok = false;
	public bool firstTime = false;
	public float time = 0.0f;
	public float distance = 0.0f;
//Based On State of Art,No Matter how many nitros are there ,only one is valid at a time,which is most recent,check this by isNosAva-true

	public float speedAdjust = 0;
	public bool action = false;
	public float increaseSp = 0;
	public bool incSp = false;  
	public int GearDisp = 0;
	public bool firstStart;
	public Texture2D handleRick;
	public float height=50;
	public float width=100;
	public float scalex=100;
	public float scaley=50;
	public GUIStyle CustomStyle;
	public int val=0;
	public float ckTime=0.0f;
	public float liftTime=0.0f;
	public float playerTimer=0.0f;
	public float playerFTime=0.0f;
	public bool isNosAva=false;
	public bool nosActive=false;
	public bool nosActiveFirstTime=false;
	public float nostimer=0;
	public float nosPeriod=0;
	public float nosSpeedAcc=0;
	public float noGshift=0;		// This is the no of good shift,player has done the entire race
	public float noPshift=0;		// This is the no of Perfect shift,player has done the entire race
	public float totalMon;		// The total amount of money a player gets in each race,this is doled round in the result Scene
	
	
	public GameObject smokeEffect;
	public int maxspeed=0;
	public tk2dTextMesh displaySpeed;
	public float prevspeed=0.0f;
	public float predist=0.0f;
	public int currentspeed=0;
	public bool yes=false;
	public int speedo=0;
	public float duration=0.0f;
	public bool StopGame=false;
	
	public Transform nosBtn;    // Button to activate nitro,only activated if player secured required amount of money
	public Transform Turbo;
	public tk2dSprite sprite;  // Sprite which displays nitro based on crateria
	public tk2dTextMesh timeText;  //Displays the racing time at the end of each race
	public tk2dAnimatedSprite anim; // Animator object
	public Transform animObj;// Animator Gameobject
	public shiftState state;	//state of shifting
	public float nosFac=0.0f;
	public float engFac=0.0f;
	public float turboFac=0.0f;
	public float wheelfac=0.0f;
	public float accFac=0.0f;
	public float intakefac=0.0f;
	public Transform manAni;
	public float volRate;
	public float waitingtime;
	public Transform playBtn;
	public AudioClip[] clip;		//Background music
	public bool secondclip=false;
	public bool firstclip=false;
	public bool mainClip=false;
	public AudioSource mySources;
	public float liftfac;
	//Nitro Clip
	public AudioClip Nclip;
	public AudioSource NmySources;
	
	//Phanto Clip
	public AudioClip brakeclip;
	public AudioSource barkeSources;
	
	//Class object
	public carspec[] cars;
	
		public tk2dSprite gearhandle;
		
		
		
		 public void carsData()
		 {
		 cars=new carspec[5];
		 for(var i=0;i<cars.Length;i++)
		 {
		 
		 cars[i]=new carspec();
		 cars[i].engine=engFac+.1f*i;
		 cars[i].intake=intakefac+.1f*i;
		 cars[i].nos=nosFac+.1f*i;
		 cars[i].turbo=turboFac+.1f*i;
		 cars[i].wheel=wheelfac+.1f*i;
		 }
		 Debug.Log(cars[0].engine);
		 }
		public void Start ()
		{
		carsData();
		gearchnagespeed=(int)GearSpeed[(int)CurrentGear];
		state=shiftState.Nill;
		speedometer.topSpeed=gearchnagespeed;
		increaseSp=0;
		incSp=false;
		firstStart=true;
		GearDisp=0;
		playerTimer=0;
		nosActive=false;
		nosActiveFirstTime=false;
		noGshift=0;
		noPshift=0;
		totalMon=450;
		maxspeed+=5*PlayerPrefs.GetInt("selectedCarID");
			prevspeed=0;
			predist=0;
			currentspeed=0;
			yes=false;
			accFac=0;
			applyUpgrades();
			acc+=accFac;
			animObj.active=false;
			liftTime=0;
			RickSound.pit=0;
			audio.clip=clip[1];
			secondclip=false;
			Debug.Log(" i am in start");
			firstclip=false;   		//State Of the back ground Music 
			StopGame=false;
			mainClip=false;
			
			mySources = gameObject.AddComponent("AudioSource") as AudioSource;
			NmySources = gameObject.AddComponent("AudioSource") as AudioSource;
			barkeSources = gameObject.AddComponent("AudioSource") as AudioSource;
			barkeSources.clip=brakeclip;
			barkeSources.loop=false;
			
			NmySources.clip=Nclip;
			NmySources.loop=false;
			mySources.clip=clip[5];
			mySources.volume=1.0f;
			mySources.pitch=1.0f;
			waitingtime=waitingtime+Time.time;
			liftfac=UnityEngine.Random.Range(.6f,1.2f);
		}
		
		
		public void Update(){
			if(Signals.isready==true)
			{
				manAni.active=false;
				smokeEffect.particleEmitter.maxEmission+=Time.deltaTime;
				if(firstStart==true)
				{
					rotate.playGear=true;
					WheelRotation.run=true;
					Rickshawlift.check=true;
					barkeSources.Play();
					var i=++GearDisp;
					gearArray[i-1].active=false;
					gearArray[i].active=true;
					firstStart=false;		
					ckTime=Time.time;
					liftTime=Time.time;
					audio.Stop();
					audio.clip=clip[3];
					audio.loop=true;
					audio.Play();
				}
				
				playerTimer=Time.time-ckTime;
				if((Time.time-liftTime)>2)
				{
				Rickshawlift.check=false;
				barkeSources.Stop();
				}
				
				
				if(speed>0)
				{
					transform.Translate(Vector3.right*speed*Time.deltaTime);
					speedometer.speed=transform.position.x;
				}
				else
				{
					speed=0;
					if(!audio.isPlaying)
					{
						audio.clip=clip[6];
						audio.loop=true;
						audio.Play();
					}
					speedo=0;
					audio.pitch=.5f;
				}
				if(transform.position.x<GearSpeed[1])
					speed+=.01f*acc;
				
				if(incSp==true)
					if(speed<increaseSp)
						speed+=.01f*acc;
					else
						incSp=false;
				checkingNos();
				if(!StopGame)
				shiftGear();

				GameStop();
				speedoMeterdisplay();
				if(nosActive==true)
				{
					var alpha=sprite.color.a+(duration*Time.deltaTime*6);
					var col=sprite.color;
					col.a=alpha;
					sprite.color=col;
					if(sprite.color.a<.2f)
						duration=.5f;
					else if(sprite.color.a>.9f)
						duration=-.5f;
				}
				
			}
			else
			{
				if(Time.time>waitingtime)
				{
				
				if(firstclip==false)				//Calling back ground Music if condition is ok
				{
				if(!audio.isPlaying)
				{
				audio.clip=clip[1];
				audio.Play();
				firstclip=true;
				Debug.Log(" i ma in a lo1");
				}
				}
			
				else
				{
				if(secondclip==false)
				if(!audio.isPlaying)
				{
				audio.clip=clip[2];
				audio.loop=true;
				audio.Play();
				secondclip=true;
				playBtn.active=true;
				Debug.Log(" i ma in a lo2");
				}
				}
				}
				
				
			}
		}
		public void shiftGear() 				//shiftGear:Shifts gear based on how well the player Timed his action .
		{
			if(CurrentGear<=5)
			{
				if(transform.position.x/gearchnagespeed<1.1f)
				{
				audio.volume=1;
				audio.pitch=1+Mathf.Abs((transform.position.x/gearchnagespeed)*.9f);
				}
				var percentage=(transform.position.x/gearchnagespeed)*100;
				
				if(CurrentGear<5)
				{
					if((percentage>=70)&&(percentage<80))
					{
						if(state!=shiftState.Good)
						{
							blue.active=true;
							blueInd.active=true;
							ok=true;
							state=shiftState.Good;
						}
					}
				
					else if((percentage>=80)&&(percentage<90))
					{
					
						if(state!=shiftState.Perfect)
						{
							blue.active=false;
							blueInd.active=false;	
							green.active=true;
							greenInd.active=true;
							ok=true;
							state=shiftState.Perfect;
						}
					
					}
					else if(percentage>90)
					{
						if(state!=shiftState.Bad)
						{
							green.active=false;
							red.active=true;
							greenInd.active=false;
							redInd.active=true;
							blueInd.active=false;
							state=shiftState.Bad;
							ok=true;
						}
							
					}
					else if(percentage<70&&state!=shiftState.Early)
					{
						ok=true;
						state=shiftState.Early;
					}
				}
			}
		}
		public void PrintVal()
		{
			print("Position             ="+transform.position.x);
			print("Speed                ="+speed);
			print("*************************");
		}
		public void GameStop()				//GameStop :Function to deal with intricar concept of Boss and Depart
		{
			if(transform.position.x > racingDistance)
			{
				speed-=.2f;
				audio.pitch-=.02f;
				
				if(firstTime==false)
				{
				gearhandle.spriteId=22;
				RickSound.pit=0;
					firstTime=true;
					time=Time.time;
					distance=transform.position.x;
					red.active=false;
					redInd.active=false;
					green.active=false;
					greenInd.active=false;
					blue.active=false;
					blueInd.active=false;
					gearArray[0].active=true;
					for(var i=1;i<gearArray.Length;i++)
					{
						gearArray[i].active=false;
					}
					StopGame=true;
					nosBtn.active=false;
				}
			
				if(Computer.isComplete==false)				//Waiting for others to complete  the race.
				{
					waitingForComp.active=true;
				}
				else
				{
					waitingForComp.active=false;
					if(speed<=0&&speedo<=0)
					savingData();
				}
			}
			else
			{
			playerFTime=playerTimer;
			timeText.text=playerFTime.ToString();
			timeText.Commit();
			
			
			}
		}
		public void GameOver()
		{
		
		}
		public void OnGUI()
		{
		}
		public void changeGear()				//	changeGear :Function which controls gear shift,invoked when player press the gear button
													//	deciding gear shift based on how well player timed its action.
		{
			if(CurrentGear<5&&ok==true)
			{
				
				RacingMan.run=true;
				mySources.Play();

				rotate.playGear=true;
				blue.active=false;
				blueInd.active=false;
				green.active=false;
				red.active=false;
				greenInd.active=false;
				redInd.active=false;
				var i=++GearDisp;

					gearArray[i-1].active=false;
					gearArray[i].active=true;

				switch(state)
				{
					case shiftState.Perfect:
					increaseSp=speed+Pshift;
					incSp=true;
					GearIndi.index=0;
					GearIndi.starting=true;
					GearIndi.firstTime=true;
					noPshift+=1;
					state=shiftState.Nill;
					break;
					
					case shiftState.Good:
					increaseSp=speed+Gshift;
					incSp=true;
					GearIndi.index=1;
					GearIndi.starting=true;
					GearIndi.firstTime=true;
					noGshift+=1;
					state=shiftState.Nill;
					break;
					
					case shiftState.Bad:
					increaseSp=speed+Bshift;
					incSp=true;
					GearIndi.index=2;
					GearIndi.starting=true;
					GearIndi.firstTime=true;
					state=shiftState.Nill;
					break;
					
					case shiftState.Early:
					speed-=.3f;
					GearIndi.index=3;
					GearIndi.starting=true;
					GearIndi.firstTime=true;
					
					state=shiftState.Nill;
					break;
				
				}
				
				nextShift=0;
				yes=true;
				predist=speedometer.topSpeed;
				currentspeed=speedo;
				
				if(CurrentGear<5)
				{
				CurrentGear+=1;
				float diff=gearchnagespeed-transform.position.x;
				if(diff<0)
				gearchnagespeed=(int)(transform.position.x+GearSpeed[(int)CurrentGear]);
				else
				gearchnagespeed=(int)(transform.position.x+GearSpeed[(int)CurrentGear]+diff);
				
				speedometer.topSpeed=gearchnagespeed;
				}
				else
				speedometer.topSpeed=speedometer.topSpeed+100;
				
				
				ok=false;
			}
			
		}
		public void checkingNos()				//checkingNos:function to controling activating nitro and  amount of time it has to be on 
													//and also some other important control vars.
		{
			if(nosActive==true)
			{
				if(nosActiveFirstTime==true)
				{
					nostimer=Time.time+nosPeriod;
					if(state!=shiftState.Bad)
					{
					animObj.active=true;
					speed+=nosSpeedAcc;
					audio.volume=.1f;
					NmySources.Play();
					if(incSp==true)
						increaseSp+=nosSpeedAcc;
					}
					nosActiveFirstTime=false;
				}
				if(Time.time>nostimer)
				{
					if(animObj.active)		// the boost was given only if the flame came on
					speed-=nosSpeedAcc;
					animObj.active=false;
					nosActive=false;
					sprite.spriteId=1;
					var col=sprite.color;
					col.a=1;
					sprite.color=col;
					NmySources.Stop();
					audio.volume=1;
				}
			}
		}
		public void changeNosDisp()				// changeNosDisp :This is function which is the on change listner when any action called 
															//which needs the effect of the Nitro.
		{
			if(Signals.isready==true&&isNosAva==true)
			{
				if(transform.position.x<racingDistance)
				{
					nosActive=true;
					nosActiveFirstTime=true;
					isNosAva=false;
				}
			}
		}
		public void savingData()
		{
			PlayerPrefs.SetFloat("playerTime",playerFTime);
			PlayerPrefs.SetFloat("cmpTime",Computer.compFTime);
			PlayerPrefs.SetFloat("perfectShift",noPshift);
			PlayerPrefs.SetFloat("goodShift",noGshift);
			Application.LoadLevel("carResult");
		}
public void speedoMeterdisplay()
		{
			if(!StopGame)
			{
			speedo=(int)(((speedometer.speed-prevspeed)/(speedometer.topSpeed-predist))*maxspeed);
			if(yes==true)
			{
				prevspeed=speedometer.speed;
				yes=false;
				}	
				speedo=currentspeed+speedo;
				if(speedo>(maxspeed*CurrentGear))
				speedo=(int)(maxspeed*CurrentGear-1);
			}
			else
			{
				speedo=speedo-1;
				if(speedo<0)
				speedo=0;
			}
			
			displaySpeed.text=speedo.ToString();
			displaySpeed.Commit();
		}
		
		
		public void applyUpgrades()
		{
			int carId;
			carId=PlayerPrefs.GetInt("selectedCarID");
			
			Debug.Log(" Car Id = "+carId);
			
			if(PlayerPrefs.GetInt("NosLevel"+carId)>1)
			{
			isNosAva=true;
			nosBtn.active=true;
			Debug.Log(" i am in ungrade Nos ");
				if(PlayerPrefs.GetInt("NosLevel"+carId)==3)
				{
					nosPeriod+=(1*cars[carId].nos);
				}
				else if(PlayerPrefs.GetInt("NosLevel"+carId)==4)
				{
					nosPeriod+=(2*cars[carId].nos);
				}
			}
			else
			{
				nosBtn.active=false;
				isNosAva=false;
				sprite.spriteId=1;
			}
			
			if(PlayerPrefs.GetInt("EngineLevel"+carId)>1)
			{
				Debug.Log(" my engine level ="+PlayerPrefs.GetInt("EngineLevel"+carId));
			accFac+=((PlayerPrefs.GetInt("EngineLevel"+carId)-1)*cars[carId].engine);
			}
			if(PlayerPrefs.GetInt("TurboLevel"+carId)>1)
			{
			Debug.Log(" my TurboLevel level ="+PlayerPrefs.GetInt("TurboLevel"+carId));
			Turbo.active=true;
			accFac+=((PlayerPrefs.GetInt("TurboLevel"+carId)-1)*cars[carId].turbo);
			}
			else
			{
			Turbo.active=false;
			}
			if(PlayerPrefs.GetInt("WheelLevel"+carId)>1)
			{
			Debug.Log(" my Wheel Level level ="+PlayerPrefs.GetInt("WheelLevel"+carId));
			accFac+=((PlayerPrefs.GetInt("WheelLevel"+carId)-1)*cars[carId].wheel);
			}
			if(PlayerPrefs.GetInt("IntakeLevel"+carId)>1)
			{
			Debug.Log(" my Intake Level level ="+PlayerPrefs.GetInt("IntakeLevel"+carId));
			accFac+=((PlayerPrefs.GetInt("IntakeLevel"+carId)-1)*cars[carId].intake);
			}
		}
}
