using UnityEngine;
using UnityEngine.Advertisements;

public class ControlUnityAdvertisment : MonoBehaviour
{
	public string gameID;
	public bool disableTestMode = false;

	void Awake()
	{
		#if (UNITY_ANDROID)
		Debug.Log (string.Format("Initializing Unity Ads for game ID {0} with test mode {1}...", gameID, Debug.isDebugBuild && !disableTestMode ? "enabled" : "disabled"));
		Advertisement.Initialize(gameID, Debug.isDebugBuild && !disableTestMode);
		#endif
	}
	void Update(){
	}
}
