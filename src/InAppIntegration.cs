/*
 * Sells coin packs through Prime31's GoogleIAB plugin: it starts billing on Awake, queries
 * inventory, starts purchases, credits coins and then consumes the bought items. Each product's
 * progress is kept in PlayerPrefs under productId + "_State", where 1 means bought but not yet
 * consumed and 2 means consumed. The success and query handlers set state 1 and then run
 * checkAndConsumeProducts, which asks the plugin to consume every product still at 1.
 * consumePurchaseSucceededEvent then moves that product to 2. Outcomes reach other code through
 * flags set on GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppIntegration : MonoBehaviour
{
	/// <summary>
	/// Holds the same four IDs as the constants below and is what gets passed to queryInventory.
	/// </summary>
	private string[] 	skus 					= { "com.trainsimulator.100coins", "com.trainsimulator.500coins", "com.trainsimulator.1000coins", "com.trainsimulator.3000coins" };
	public  const 	 string INAPP_KEY 			= "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
	public  const 	 string IN_APP_PRODUCT_ID_1	= "com.trainsimulator.100coins";
	public  const 	 string IN_APP_PRODUCT_ID_2	= "com.trainsimulator.500coins";
	public  const 	 string IN_APP_PRODUCT_ID_3	= "com.trainsimulator.1000coins";
	public  const 	 string IN_APP_PRODUCT_ID_4	= "com.trainsimulator.3000coins";
	public 			 bool isBillingSupported;					
	public 			 bool isSubscriptionsSupported;
	public			 bool InAppPurchaseSuccess			= false;
	public			Texture2D Tex_spin;
	private	 		float spinTime						= 0;
	private 		bool isStartSpin 					= false;
	private float scaleValue							= 1f;
	private int spinIndex								= 0;
	[HideInInspector]public int popUpIndex 				= 0;

		
	private static InAppIntegration _instance;
	/// <summary>
	/// On first access it searches the scene for an InAppIntegration and caches it, so it yields
	/// null if none exists.
	/// </summary>
	public static InAppIntegration SharedInstance 
	{
		get 
		{
			if (_instance == null) 
			{
				_instance = FindObjectOfType(typeof(InAppIntegration)) as InAppIntegration;
			}
			return _instance;
		}
	}

	void Awake() 
	{
		// Billing is set up in Awake so it is ready before any Start method calls into this class.
		Prime31.GoogleIAB.init( INAPP_KEY );
	}
	void Start () 
	{		
	}
	
	public void QueryInventory()
	{
		// This class never sets isBillingSupported, so the query is skipped until other code sets
		// it true.
		if(isBillingSupported)
		{
			Prime31.GoogleIAB.queryInventory(skus);
		}
	}
	
	public void purchaseProduct(string productId)
	{
		startSpin();
		if(isSubscriptionsSupported)
        {
			startSpin();
            Prime31.GoogleIAB.purchaseProduct(productId);
        }
        else
        {
			// Sets a flag that GameManager can read to report that the purchase cannot be made.
			GameManager.SharedInstance.isProductNotAvailable = true;
		}
    }
	
	public void addQuerySuccess(string productId)
	{
		// An unknown productId matches no case and writes nothing, but the consume check below
		// still runs for all four products.
		switch(productId)
    	{
	    	case IN_APP_PRODUCT_ID_1:
	                PlayerPrefs.SetInt(IN_APP_PRODUCT_ID_1 + "_State" , 1);
	        break;
	        
	    	case IN_APP_PRODUCT_ID_2:
	                PlayerPrefs.SetInt(IN_APP_PRODUCT_ID_2 + "_State" , 1);
	        break;
	        
	    	case IN_APP_PRODUCT_ID_3:
	                PlayerPrefs.SetInt(IN_APP_PRODUCT_ID_3 + "_State" , 1);
	        break;
	        
	    	case IN_APP_PRODUCT_ID_4:
	                PlayerPrefs.SetInt(IN_APP_PRODUCT_ID_4 + "_State" , 1);
	        break;
	    }
		checkAndConsumeProducts();
	}
		
	public void InAppSuccessEvent(string productId)
	{
		InAppPurchaseSuccess = true;
		GameManager.SharedInstance.isPurchaseSuccess = true;
		// For example, "com.trainsimulator.500coins" sets purchaseID 1 and adds 500 coins.
		switch(productId)
    	{
	    	case IN_APP_PRODUCT_ID_1:
					GameManager.SharedInstance.purchaseID = 0;
					GameContoller.SharedInstance.AddCoins(100);
	        break;
	        
	    	case IN_APP_PRODUCT_ID_2:
					GameManager.SharedInstance.purchaseID = 1;
					GameContoller.SharedInstance.AddCoins(500);
	        break;
	        
	    	case IN_APP_PRODUCT_ID_3:
					GameManager.SharedInstance.purchaseID = 2;
					GameContoller.SharedInstance.AddCoins(1000);
	        break;
	        
	    	case IN_APP_PRODUCT_ID_4:
					GameManager.SharedInstance.purchaseID = 3;
					GameContoller.SharedInstance.AddCoins(3000);
	        break;
	    }
		// This runs for any productId, so an unknown ID also gets a state key.
		PlayerPrefs.SetInt( productId + "_State" , 1);
		checkAndConsumeProducts();
	}
	
	public void checkAndConsumeProducts()
	{		
		// GetInt returns 0 for a missing key, so products never bought are skipped, and products
		// at state 2 are not consumed again.
		if(PlayerPrefs.GetInt(IN_APP_PRODUCT_ID_1 + "_State") == 1)
		{
        	Prime31.GoogleIAB.consumeProduct(IN_APP_PRODUCT_ID_1);
    	}
	
		if(PlayerPrefs.GetInt(IN_APP_PRODUCT_ID_2 + "_State") == 1)
		{
        	Prime31.GoogleIAB.consumeProduct(IN_APP_PRODUCT_ID_2);
    	}
		if(PlayerPrefs.GetInt(IN_APP_PRODUCT_ID_3 + "_State") == 1)
		{
        	Prime31.GoogleIAB.consumeProduct(IN_APP_PRODUCT_ID_3);
    	}
		if(PlayerPrefs.GetInt(IN_APP_PRODUCT_ID_4 + "_State") == 1)
		{
        	Prime31.GoogleIAB.consumeProduct(IN_APP_PRODUCT_ID_4);
    	}
	}
	
	public void consumePurchaseSucceededEvent(string productId)
	{
		// State 2 stops later checkAndConsumeProducts calls from consuming this product again.
		PlayerPrefs.SetInt( productId + "_State" , 2);
	}

	
	public void InAppFailedEvent()
	{
		InAppPurchaseSuccess = false;
		// Only the failure flag is set here, and GameManager.isPurchaseSuccess keeps whatever
		// value it already had.
		GameManager.SharedInstance.isPurchaseNotSuccess = true;
		offSpin();
	}
	
	
	public void startSpin()
	{
	}
	
	public void offSpin()
	{
		
	}
}
