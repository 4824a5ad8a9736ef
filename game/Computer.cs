/*
 * Drives the computer opponent's car along x once Signals.isready is set. Speed ramps by acc, and
 * the car shifts through gears at distance thresholds whose timing Start picks at random. It also
 * fires one timed nitro boost in a random gear. Start builds geardecide, the first threshold and
 * the upgrade-based acc bonus; Update then moves the car, lets shiftGear raise the target speed
 * that the incSp ramp chases, and runs ActivateNos. It raises the shift-lever needle through the
 * static CompRickLift.check, and past Movement.racingDistance GameStop slows the car and records
 * the static finish time and isComplete.
 */
using UnityEngine;

[System.Serializable]
public class Computer : MonoBehaviour
{

    public float speed = 1.5f;
    public float velocity;
    public float acc = 0.1f;

    public float[] GearSpeed;
    public float CurrentGear = 1;

    public float Pshift = 2.5f;//Perfect Shift
    public float Gshift = 1.5f;//Good Shift
    public float Bshift = 0.5f;//Bad Shift
    public float nextShift;
    public float shiftTime;
    public bool ok;
    public bool firstTime;
    public bool firstStart;
    public float time;
    public float distance;
    public int gearchnagespeed;

    public float[] geardecide;
    public float increaseSp;
    public bool incSp;

    public float ckTime;
    public float compTimer;
    public static float compFTime;

    public static bool isComplete;

    public shiftState shiftState;

    public float nostimer;
	public float nosPeriod;
    public float nosSpeedAcc;
    public bool isNosAva;
    public bool nosActive;
    public bool nosActiveFirstTime;
    public int nosGearActive;
    public float nosFac;
    public float engFac;
    public float turboFac;
    public float wheelfac;
    public float intakefac;
    public float accFac;
    public float decisionPercentage;// in percent

    public float liftTime;
    public float liftfac;

  public  Transform animObj;
 
  public int val;
    public int carId;

    public tk2dSprite  carsp;
   


    public virtual void Start()
    {
        // Index 0 stays unused because gears start at 1; entries 1 to 4 hold the shift style for
        // leaving that gear.
        geardecide = new float[5];
        //for the first gear it will be 0 ,accept it.
        geardecide[0] = 0;
         animObj .active= false;
        for (int i = 1; i < geardecide.Length; i++)
        {
            // The integer Random.Range gives 1 to 8, so decisionVal is 10 to 80: 10 to 30 gives 3,
            // 40 to 60 gives 2, 70 or 80 gives 1, and every entry gets a value.
            float decisionVal = Random.Range(1, 9) * 10;
            //make the comparision simpler for the shifting so that we can decide
            //1 for NOTOK shift
            //2 for BAD shift
            //3 for OK shift
            if (!(decisionVal < 10) && !(decisionVal > 30))
            {
                geardecide[i] = 3;
            }
            else if (!(decisionVal < 31) && !(decisionVal > 60))
            {
                geardecide[i] = 2;
            }
            else if (!(decisionVal < 61) && !(decisionVal > 90))
            {
                geardecide[i] = 1;
            }
        }//for (int i = 1; i < geardecide.Length; i++)
        increaseSp = 0;
        incSp = false;
        compTimer = 0;
        firstStart = true;
        // The first threshold is an x position read from GearSpeed at the starting gear; GearSpeed
        // needs at least five entries because gears up to 4 index it.
        gearchnagespeed = (int)(GearSpeed[(int)(CurrentGear)]);

        shiftState=shiftState.Nill;
        isComplete = false;
        nosActive = false;
        nosActiveFirstTime = false;
        isNosAva=true;
        // accFac must be zero before upgrades adds to it, since the total is added to acc once on
        // the next line.
        accFac=0;
        upgrades();
        acc+=accFac;
        // The integer Random.Range gives gear 2, 3 or 4 as the gear in which nitro is prepared.
        nosGearActive =Random.Range(2,5);

        liftTime = 0;


        // Seconds after the start during which the lever needle stays raised.
        liftfac = Random.Range(0.6f, 0.9f);


    }
    public virtual void Update()
    {
        if (Signals.isready == true)
        {

            // On the first ready frame the needle is raised and the race clock and lift clock
            // start.
            if (firstStart == true)
            {
                CompRickLift.check = true;
                firstStart = false;
                ckTime = Time.time;
                liftTime = Time.time;

            }

            compTimer = Time.time - ckTime;

            // Speed is floored at zero rather than moving the car backwards, which matters because
            // GameStop keeps subtracting from it.
            if (!(speed <= 0))
            {
                transform.Translate(Vector3.right * speed * Time.deltaTime);
            }
            else
                speed = 0;


            // Base acceleration only applies until the car passes GearSpeed[1]; after that speed
            // grows only through the shift ramp and nitro.
            if (!(transform.position.x >= GearSpeed[1]))
            {

                speed += 0.01F * acc;
            }

            //for rotating shift lever
            if (!(Time.time - liftTime <= liftfac))
            {
                CompRickLift.check = false;
            }
            // The ramp raises speed in the same 0.01 * acc steps until it reaches the target
            // shiftGear set, then switches itself off.
            if (incSp == true)
            {
                if (!(speed >= increaseSp))
                {

                    speed += 0.01F * acc;
                }
                else
                    incSp = false;
            }
            ActivateNos();
        }
        // shiftGear and GameStop run even before the race is ready, while the car has not yet
        // moved.
        shiftGear();
        GameStop();
    }

    /// <summary>
    /// Shifts once x passes a percentage of gearchnagespeed that depends on geardecide for the
    /// current gear: style 1 at 85 percent with Pshift, 2 at 75 percent with Gshift, 3 at 95
    /// percent with Bshift. Each shift adds the bonus to the current speed as the ramp target. For
    /// example, with a threshold of 100 and style 1, the shift happens once x exceeds 85. No
    /// shifting happens from gear 5 on.
    /// </summary>
    public virtual void shiftGear()
    {
        if (!(CurrentGear >= 5))
        {
            //This is where comp will activate nos
            if (nosGearActive == CurrentGear)
                prepareNos();

            float geardec = geardecide[(int)CurrentGear];
            if (geardec == 1)
            {

                if (!((transform.position.x / gearchnagespeed) * 100 <= 85))
                {
                    increaseSp = speed + Pshift;
                    incSp = true;
                    CurrentGear += 1;
                    // The expression reduces to the old threshold plus GearSpeed of the new gear,
                    // truncated to int; for example, a threshold of 100 and a GearSpeed[2] of 150
                    // give 250.
                    if (!(CurrentGear >= 5))
                        gearchnagespeed = (int)(transform.position.x + GearSpeed[(int)CurrentGear] + (gearchnagespeed - transform.position.x));
                }
            }
            else if (geardec == 2)
            {
                if (!((transform.position.x / gearchnagespeed) * 100 <= 75))
                {
                    increaseSp = speed + Gshift;
                    incSp = true;
                    CurrentGear += 1;
                    if (!(CurrentGear >= 5))
                        gearchnagespeed = (int)(transform.position.x + GearSpeed[(int)CurrentGear] + (gearchnagespeed - transform.position.x));
                }
            }
            else if (geardec == 3)

                if (!((transform.position.x / gearchnagespeed) * 100 <= 95))
                {
                    increaseSp = speed + Bshift;
                    incSp = true;
                    CurrentGear += 1;
                    if (!(CurrentGear >= 5))
                        gearchnagespeed = (int)(transform.position.x + GearSpeed[(int)CurrentGear] + (gearchnagespeed - transform.position.x));
                }

        }//if(!(CurrentGear >= 5)) 

    }//shiftGear
    /// <summary>
    /// Past the race distance the car's nitro effect is hidden and speed drops by 1 each frame; the
    /// first such frame stores the finish time, position and isComplete. firstTime makes sure this
    /// happens once.
    /// </summary>
    public virtual void GameStop()
    {
        if (!(transform.position.x <= Movement.racingDistance))
        {
            animObj.active = false;
            speed -= 1;
            if (!firstTime)
            {
                firstTime = true;
                // Static, so other scripts can read the opponent's finish time.
                compFTime = compTimer;
                time = Time.time;


                distance = transform.position.x;
                isComplete = true;

            }
        }
    }
    public virtual void GameOver()
    {

    }
    
  
    /// <summary>
    /// Only applies when totalUpgrades is positive. Each of four parts rolls 0 to 100; a roll at or
    /// above decisionPercentage adds PlayerLevel times the part factor plus 0.1 per carId, and a
    /// lower roll uses PlayerLevel minus 1 or nothing. For example, at level 3 with engFac 0.2 and
    /// carId 2, the engine adds 1.2 or 0.8.
    /// </summary>
    public virtual void upgrades()
    {         
        carId = carsp.spriteId;
        //If total upgrades is zero we just wont apply the upgrade formula as it results in zero
        if (!(PlayerPrefs.GetInt("totalUpgrades") <= 0))
        {
            //decision for each upgrade to upgraded or not
            float decisionValue;
            decisionValue = 0;
            int playerLevel = PlayerPrefs.GetInt("PlayerLevel");
            Debug.Log("your level is ->" + PlayerPrefs.GetInt("PlayerLevel"));
            Debug.Log("PlayerLevel var value is ->" + playerLevel);
                decisionValue = Random.value * 100F;
                Debug.Log("decision of engine =" + decisionValue);
                if (!(decisionValue < decisionPercentage))
                {
                accFac += PlayerPrefs.GetInt("PlayerLevel")*(engFac+(0.1f*carId));

                }
                else
                {
                   if((playerLevel-1)>0)
                    {
                    accFac += (playerLevel-1)*(engFac+(0.1f*carId));
                    Debug.Log("your level = " + playerLevel.ToString() + " engine level of opp level-1 ");
                    }
                   else
                    {
                    Debug.Log("engine upgrade level is zero or below zero ");
                    }

                }
                decisionValue = Random.value * 100F;
                Debug.Log("decision of turbo =" + decisionValue);
                if (!(decisionValue < decisionPercentage))
                {
                accFac += PlayerPrefs.GetInt("PlayerLevel")*(turboFac + (0.1f*carId));

                }
                else
                {
                   if((playerLevel-1)>0)
                    {
                    accFac += (playerLevel-1)*(turboFac+(0.1f*carId));
                    Debug.Log("your level = " + playerLevel.ToString() + " turbo level of opp level-1 ");
                    }
                   else
                    {
                    Debug.Log("turbo upgrade level is zero or below zero ");
                    }

                }
                decisionValue = Random.value * 100F;
                Debug.Log("decision of wheel =" + decisionValue);
                if (!(decisionValue < decisionPercentage))
                {
                accFac += PlayerPrefs.GetInt("PlayerLevel")*(wheelfac+(0.1f*carId));

                }
                else
                {
                   if((playerLevel-1)>0)
                    {
                    accFac += (playerLevel-1)*(wheelfac+(0.1f*carId));
                    Debug.Log("your level = " + playerLevel.ToString() + " wheel level of opp level-1 ");
                    }
                   else
                    {
                    Debug.Log("wheel upgrade level is zero or below zero ");
                    }

                }
                decisionValue = Random.value * 100F;
                Debug.Log("decision of Intake =" + decisionValue);
                if (!(decisionValue < decisionPercentage))
                {
                accFac += PlayerPrefs.GetInt("PlayerLevel")*(intakefac+(0.1f*carId));

                }
                else
                {
                   if((playerLevel-1)>0)
                    {
                    accFac += (playerLevel-1)*(intakefac+(0.1f*carId));
                    Debug.Log("your level = " + playerLevel.ToString() + " Intake level of opp level-1 "  );
                    }
                   else
                    {
                    Debug.Log("Intake upgrade level is zero or below zero ");
                    }
                }
                //code to calc nos for automatic opp
                if(!(PlayerPrefs.GetInt("PlayerLevel") <= 1)){
                // Above level 1, the saved nitro level for this car id lengthens the boost by one
                // or two steps of nosFac plus 0.1 per carId.
                if(PlayerPrefs.GetInt("NosLevel"+carId.ToString())==3){
                        nosPeriod+= nosFac +(0.1f*carId);
                }
                else if(PlayerPrefs.GetInt("NosLevel"+carId.ToString())==4){
                        nosPeriod += 2*(nosFac +(0.1f*carId));
                }
                }
        }


    }//end of upgradee method
    /// <summary>
    /// Once prepareNos has set nosActive, the first call adds nosSpeedAcc and starts a timer
    /// lasting nosPeriod seconds. When the timer passes, the boost is taken back off speed and
    /// nosActive ends.
    /// </summary>
    public virtual void  ActivateNos()
    {
  
        if (nosActive == true)
        {
            if (nosActiveFirstTime == true)
            {
                Debug.Log ("Nos is activated in current Gear =" + CurrentGear +" . and Time when active =" + Time.time);
                animObj.active = true;
                nostimer = Time.time + nosPeriod ;
                speed += nosSpeedAcc;
                // A running shift ramp has its target raised too, so it does not stop early
                // because of the boost.
                if (incSp == true)
                    increaseSp += nosSpeedAcc;
                nosActiveFirstTime = false;
            }

            if (!(Time.time <= nostimer))
            {
                Debug.Log("Time when Deactive =" + Time.time);
                speed -= nosSpeedAcc;
                nosActive = false;
                animObj.active = false;

            }
        }
    }
    /// <summary>
    /// isNosAva makes nitro a single use per race, and it only arms once the race is ready.
    /// </summary>
    public virtual void prepareNos()
    {
        if (Signals.isready == true && isNosAva == true)
        {
            nosActive = true;
            nosActiveFirstTime = true;
            isNosAva = false;
        }
    }


}
