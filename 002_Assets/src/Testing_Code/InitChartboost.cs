using UnityEngine;

public class InitChartboost : MonoBehaviour {

	void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
#if UNITY_ANDROID
		if( Chartboost.CBAndroid.hasCachedInterstitial( "Menu Pop In" ) )
		{
			Chartboost.CBAndroid.showInterstitial( "Menu Pop In" );
		}
		
#elif UNITY_IPHONE
	if( Chartboost.CBBinding.hasCachedInterstitial( "Menu Pop In" ) )
		{
			Chartboost.CBBinding.showInterstitial( "Menu Pop In" );
		}
#endif
			
		}
	}
}
