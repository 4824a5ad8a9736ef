using UnityEngine;
/// <summary>
/// All store buttons and testapp have empty bodies, so pressing them does nothing.
/// </summary>
[System.Serializable]
public class InAppPurchase : MonoBehaviour {

    // Use this for initialization
    public virtual void Start()
    {
    
    }

    //Coin Purchase
    public virtual void btnPressed1()
    {
	
	}
   public virtual void btnPressed2()
    {
	
	}
	public virtual void btnPressed3()
	{
		
	}
	
	public virtual void btnPressed4()
	{
		
	}
	
	public virtual void btnPressed5()
	{
		
	}
	//Pack Purchase
	public virtual void btnPressed6()
	{
		
	}

 	 // a button function called for testing purposes
    public virtual void testapp()
    {

    }
}
