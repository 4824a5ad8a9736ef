/*
 * Animates the gear indicator chosen by the static index each time the static starting flag is
 * set.
 */
using UnityEngine;

[System.Serializable]
public class GearIndi : MonoBehaviour {

    public static bool starting;
    public static bool firstTime;
	
	
	public float speed ;
    public float ckTime;

    public Transform[] gearStatus;

    public static int index = 0;


    // Use this for initialization

    public virtual void Start()
    {
        starting = false;
        firstTime = true;
        
    }

    // Update is called once per frame

    public virtual void Update() {
        if (starting == true) {
			int i;
            // The first frame sets every indicator's y to 2.52 and starts a 0.5 second hold.
            if (firstTime == true)
            {
                ckTime = Time.time + 0.5F ;
                firstTime = false;
                for (i = 0; i < gearStatus.Length ; i++)
                {
                    Vector3 gearposs;
                    gearposs = gearStatus[i].position;
                    gearposs.y = 2.52F;
                    gearStatus[i].position = gearposs;
                    
                }
            }

            // During the hold, the chosen indicator is pinned at y 1.38.
            if (!(Time.time >= ckTime))
            {
                Vector3 gearposs;
                gearposs = gearStatus[index].position;
                gearposs.y = 1.38f;
                gearStatus[index].position = gearposs;//change the gear indicator which you want

            }
            else
            {
                // After the hold, it rises at speed until it passes y 2.5; then starting clears
                // and firstTime resets for the next trigger.
                gearStatus[index].Translate(Vector3.up * speed * Time.deltaTime);
               
                if (!(gearStatus[index].position.y <= 2.5f) ){
                    firstTime=true;
                    starting=false;
                }

            }
        }
        
    }
}
