/*
 * Opens one of three fixed video web pages in the default browser through Application.OpenURL, one
 * public method for each.
 */
using UnityEngine;

public class LINK : MonoBehaviour
{
    public void clickdouga1()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=rkeCS1Xkcp4");
    }
    public void clickdouga2()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=a6PSLOVMfXw");
    }
    public void clickdouga3()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=3mk0kUso6J0");
    }
}
