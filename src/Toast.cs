using UnityEngine;

public class Toast {
   
    
 
    public static int LENGTH_SHORT = 0;
    public static int LENGTH_LONG = 1;
    public static void showText(string message, int duration)
    {
    #if UNITY_ANDROID
	new AndroidJavaObject ("admob.admob", message, duration);
    #endif
    }
	

}
