/*
 * Reads the battery level and charging state on Android through a static call on a Java plugin
 * object, passing the application context each time. The Java class, the context and the plugin
 * object are built once in static field initializers, the first time the class is used, before
 * either method runs.
 */
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// iOSとAndroidで　バッテリー情報の取得
/// </summary>
public class BatteryInfoBinding
{

    /// <summary>
    ///　iOSのバッテリーレベル取得クラスをバインディングする
    /// </summary>
    [DllImport("__Internal")]
    private static extern float GetBatteryLevel_();
    [DllImport("__Internal")]
    private static extern int GetBatteryState_();
    private static AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    /// <summary>
    /// The application context is taken from the current activity, so an activity must exist when
    /// this class is first used.
    /// </summary>
    private static AndroidJavaObject context = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getApplicationContext");
    private static AndroidJavaObject Bridge = new AndroidJavaObject("jp.co.talrolio.rivalarena.GetBatteryInfoPlugin");

    /// <summary>
    /// バッテリーレベルを取得する
    /// </summary>
    public static float GetBatteryLevel()
    {
        // -1 stays as the result when the Java call throws, so callers can tell a failure from a
        // real level.
        float ret = -1f;

        try
        {
            // Android端末の場合
            ret = Bridge.CallStatic<float>("GetBatteryLevel", context);
        }
        catch (AndroidJavaException ajex)
        {
            Debug.LogError("GetBatteryLevel() : " + ajex);
        }

        return ret;
    }

    /// <summary>
    /// バッテリーステータスを返す
    /// </summary>
    /// <returns>0:待機中　1:バッテリー使用中　2:充電中　3:満充電</returns>
    public static int GetBatteryState()
    {

        // -1 is returned on failure, outside the documented 0 to 3 states.
        int ret = -1;

        try
        {
            // Android端末の場合
            ret = Bridge.CallStatic<int>("GetBatteryState", context);
        }
        catch (AndroidJavaException ajex)
        {
            Debug.LogError("GetBatteryState() : " + ajex);
        }

        return ret;
    }
}
