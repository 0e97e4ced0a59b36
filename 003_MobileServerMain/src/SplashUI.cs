using UnityEngine;
using System.Collections;


// Splash UI에 하나만 붙여서 Loading을 처리하도록한다.
public class SplashUI : MMBehavior
{
    IEnumerator Start()
    {
        // Waits the configured time, then loads the scene at build index 1.
        yield return new WaitForSeconds(OptionConfig.Ins.WaitSplashTime);
        
        Application.LoadLevel(1);
    }
}
