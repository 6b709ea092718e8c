/*
 * Gives the screen scale and the window width and height, but each public method returns the fixed
 * value 1.
 */
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// 画面情報を取得
/// </summary>
public class ScreenInfoBinding
{

    [DllImport("__Internal")]
    private static extern float GetScreenScale_();
    [DllImport("__Internal")]
    private static extern float GetScreenBoundsWidth_();
    [DllImport("__Internal")]
    private static extern float GetScreenBoundsHeight_();

    /// <summary>
    /// 画面のスケールの値を返します
    /// </summary>
    public static float GetScreenScale()
    {

        // With a fixed 1, any value scaled by it stays the same, for example 320 × 1 = 320.
        return 1f;
    }

    /// <summary>
    /// ウィンドウ横幅の値を返します
    /// </summary>
    public static float GetScreenBoundsWidth()
    {

        return 1f;

    }

    /// <summary>
    /// ウィンドウ縦幅の値を返します
    /// </summary>
    public static float GetScreenBoundsHeight()
    {

        return 1f;
    }

}
