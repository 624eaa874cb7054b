using UnityEngine;

public class MiPushBinding : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        MiPush.registerPush("YOUR_MIPUSH_APP_ID", "YOUR_MIPUSH_APP_KEY");
    }

    // Update is called once per frame
    void Update()
    {

    }

    void recvMessage(string jsonString)
    {
        // The received string is only logged.
        Debug.Log(jsonString);
    }
}
