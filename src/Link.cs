/*
 * On WebGL only, opens a video link through a browser-side function. On other platforms it does
 * nothing.
 */
using UnityEngine;
using System.Runtime.InteropServices;


public class Link : MonoBehaviour
{

    /// <summary>
    /// Resolved from the WebGL build's JavaScript plugin.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void openWindow(string url);

    public void OpenVideo()
    {
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {

            openWindow("https://youtu.be/RLr0xmYbeKw");

        }
    }


}
