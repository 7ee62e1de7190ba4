using UnityEngine;
using Soomla;
using Soomla.Profile;

public class FacebookFunciones : MonoBehaviour {

    // Función que logea en facebook
    public void FacebookLogin() {
		SoomlaProfile.Login(Provider.FACEBOOK);		
	}	
	
	// Función que logea en twitter
    public void TwitterLogin() {
		SoomlaProfile.Login(Provider.TWITTER);		
	}

	// Función que logea y actualiza historia en facebook (se puede omitir el loggin si ya has logeado previamente en este juego)
	public void FacebookLoginAndUpdateStory() {
		if (SoomlaProfile.IsLoggedIn(Provider.FACEBOOK)){
			Debug.Log("ya estás logeado en facebook");
			FacebookUpdateStory();
		} 
		else {
			SoomlaProfile.Login(Provider.FACEBOOK);
			if (SoomlaProfile.IsLoggedIn(Provider.FACEBOOK)){
				FacebookUpdateStory();
				Debug.Log("logeado facebook y actualizada historia");			
			}
		}
	}

    // Función que logea y actualiza imagen en facebook (se puede omitir el loggin si ya has logeado previamente en este juego)
    public void FacebookLoginAndUploadImage() {
		if (SoomlaProfile.IsLoggedIn(Provider.FACEBOOK)){
			Debug.Log("ya estás logeado en facebook");
			FacebookUploadImage();
		} 
		else {
			SoomlaProfile.Login(Provider.FACEBOOK);
			if (SoomlaProfile.IsLoggedIn(Provider.FACEBOOK)){
				FacebookUploadImage();
				Debug.Log("logeado facebook y publicada imagen");
			}
		}
	}
	
    // Función que logea y actualiza historia en twitter (se puede omitir el loggin si ya has logeado previamente en este juego)
    public void TwitterLoginAndUpdateStory() {
		if (SoomlaProfile.IsLoggedIn(Provider.TWITTER)){
			Debug.Log("ya estás logeado en twitter");
			TwitterUpdateStory();
		} 
		else {
			SoomlaProfile.Login(Provider.TWITTER);
			if (SoomlaProfile.IsLoggedIn(Provider.TWITTER)){
				TwitterUpdateStory();
				Debug.Log("logeado twitter y actualizada historia");
			}			
		}		
	}

    // Función que desloguea en facebook
    public void FacebookLogout() {
	    SoomlaProfile.Logout(Provider.FACEBOOK);
	}	

	public void FacebookRewardforLogin() {
	}
	
	public void FacebookShareGame() {
	}	

    // Función que da like al juego en facebook
	public void FacebookLike() {
		SoomlaProfile.Like(Provider.FACEBOOK, "bratevel");
	}	

    // Función que pone una imagen en facebook
    public void FacebookUploadImage() {
		Debug.Log(VariablesGlobales.PANTALLAZO);
		SoomlaProfile.UploadImage(Provider.FACEBOOK, 
            /*message*/"This is My Shop Center", 
            /*caption*/"I love this awesome free game! http://www.bratevel.com",
			VariablesGlobales.PANTALLAZO, 
           /*fbPath*/string.Empty);
	}	
	
	// Función que pone una imagen en facebook capturando la pantalla
    public void FacebookUploadCapture() {
		SoomlaProfile.UploadCurrentScreenShot(this, Provider.FACEBOOK, 
			          "My Shop Center!", 
			          "This a screenshot of the current state of My Shop Center.", 
			          /*fileName */null);
	}	
	
	// Función que actualiza historia en facebook
    public void FacebookUpdateStory() {
		SoomlaProfile.UpdateStory (Provider.FACEBOOK, 
			VariablesGlobales.TEXT658, //Share on                        		
			"Shopping Center Tycoon", 
			VariablesGlobales.TEXT659, 
			"BrateVel", 
			"https://play.google.com/store/apps/details?id=com.bratevel.myshopcenter", 
			"http://www.bratevel.com/piggyprincessshoopingcenter/icono128.png", 
			/*fbActionName*/null);
	}	

    // Función que actualiza historia en twitter
	public void TwitterUpdateStory() {
		SoomlaProfile.UpdateStory(Provider.TWITTER, 
			"#shopping #tycoon #bratevel #indiegames #androidgames #unity3d #freegame",
            "Shopping Center Tycoon",
            VariablesGlobales.TEXT658, 
            "BrateVel", 
		    "https://play.google.com/store/apps/details?id=com.bratevel.myshopcenter", 
		    "http://www.bratevel.com/piggyprincessshoopingcenter/icono128.png", 
		    /*twActionName*/null);		
    }			
}
