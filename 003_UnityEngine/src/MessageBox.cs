/*
 * Static helpers that build dialogs and toasts from prefabs under Resources, attach a MessageBox_C
 * and fill it. The MsgBox family share the static flag b: a call shows a box only while b is true,
 * then sets it false. Only MessageBox_C.InvokeHandler, run when a box button is clicked, sets b
 * back to true, so later calls are dropped, not queued, until then. Alert, Prompt and TiShiTalk
 * are not gated and destroy themselves after a delay. Each loader sets the CanvasScaler reference
 * resolution from the screen orientation, swapping width and height in portrait.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
public class MessageBox
{
    /// <summary>
    /// These are filled only by AssertLoadMessageUI, which caches two children of a persistent root
    /// the first time it runs.
    /// </summary>
    private static Transform MessageRoot;
    private static Transform MessagePrefab;
    static string RES_MESSAGE = "MessageBox/Message";
    static string RES_MESSAGEBOX = "MessageBox/MessageBox";
    static string RES_ALERT = "MessageBox/AlertMessage";

    /// <summary>
    /// b is public, so code outside this class can also reset it. While it is false, every
    /// MsgBox-style call skips showing a box.
    /// </summary>
    public static bool b = true;
    public static void AutoMsgBox(string text, bool IsChecked, bool LookOrDo = false, MsgSelectHandler msgEvent = null, float time = 0)
    {
        if (b)
        {
            MessageBox_C box = ShowBox();
            box.Init(text, LookOrDo, msgEvent, time);
            Debug.Log("msgbox: " + text);
        }
        b = false;
    }

    /// <summary>
    /// This is the standard two-button box. After the box is destroyed and b is reset, msgEvent
    /// receives true for OK and false for Cancel.
    /// </summary>
    public static void MsgBox(string text, bool LookOrDo = false, MsgSelectHandler msgEvent = null, float time = 0)
    {
        if (b)
        {
            MessageBox_C box = ShowBox();
            box.Init(text, LookOrDo, msgEvent, time);
            Debug.Log("msgbox: " + text);
        }
        b = false;
    }

    /// <summary>
    /// This works like MsgBox, but the handler also receives the given parameter object back.
    /// </summary>
    public static void MsgBox2(string text, bool LookOrDo = false, MsgSelectHandlerWithParameter msgEvent = null, object parameter = null, float time = 0)
    {
        if (b)
        {
            MessageBox_C box = ShowBox();
            box.Init(text, LookOrDo, msgEvent, parameter, time);
            Debug.Log("msgbox: " + text);
        }
        b = false;
    }

    /// <summary>
    /// buttonNmae1 labels the OK button and buttonName2 labels the Cancel button, and the handler
    /// still gets true for OK.
    /// </summary>
    public static void MsgBox3(string text, string buttonNmae1, string buttonName2, bool LookOrDo = false, MsgSelectHandler msgEvent = null, float time = 0)
    {
        if (b)
        {
            MessageBox_C box = ShowBox();
            box.Init3(text, buttonNmae1, buttonName2, LookOrDo, msgEvent, time);
            Debug.Log("msgbox: " + text);
        }
        b = false;
    }

    /// <summary>
    /// This is the single-button variant: Cancel is hidden and OK is moved to the horizontal
    /// centre.
    /// </summary>
    public static void MsgBox4(string text, bool LookOrDo = false, MsgSelectHandler msgEvent = null, float time = 0)
    {
        if (b)
        {
            MessageBox_C box = ShowBox();
            box.Init_C(text, LookOrDo, msgEvent, time);
            Debug.Log("msgbox: " + text);
        }
        b = false;
    }

    public static void Alert(string message)
    {
        // The alert prefab is loaded and, if it exists, shows the message for one second before
        // destroying itself. If the prefab is missing, nothing is shown.
        MessageBox_C box = LoadMessageBox(RES_ALERT);

        if (box)
        {
            box.Init(message, 1);
        }
    }

    private static MessageBox_C LoadMessageBox(string path)
    {
        // Returns null when the prefab cannot be loaded. Otherwise the scaler setting is applied
        // to the new instance, not to the asset.
        var obj = Resources.Load<GameObject>(path);
        if (obj)
        {
            var boxObj = GameObject.Instantiate(obj);
            var scaler = boxObj.GetComponent<CanvasScaler>();
            if (Screen.orientation != ScreenOrientation.Portrait)
            {
                scaler.referenceResolution = new Vector2(FrameSetting.WIDTH_UI, FrameSetting.HEIGHT_UI);
            }
            else
            {
                scaler.referenceResolution = new Vector2(FrameSetting.HEIGHT_UI, FrameSetting.WIDTH_UI);
            }
            return boxObj.AddComponent<MessageBox_C>();
        }
        return null;
    }


    private static MessageBox_C ShowBox()
    {
        string path = RES_MESSAGEBOX;
        GameObject prefab = Resources.Load(path) as GameObject;
        // If the prefab is missing, the path is logged and null is returned.
        if (prefab == null)
        {
            Debug.LogError(path);
            return null;
        }
        GameObject boxObj = GameObject.Instantiate(Resources.Load(path)) as GameObject;

        MessageBox_C box = boxObj.AddComponent<MessageBox_C>();

        CanvasScaler cs = boxObj.GetComponent<CanvasScaler>();
        if (cs != null)
        {
            if (Screen.orientation != ScreenOrientation.Portrait)
            {
                cs.referenceResolution = new Vector2(FrameSetting.WIDTH_UI, FrameSetting.HEIGHT_UI);
            }
            else
            {
                cs.referenceResolution = new Vector2(FrameSetting.HEIGHT_UI, FrameSetting.WIDTH_UI);
            }
        }
        return box;
    }

    private static MessageBox_C ShowPrompt()
    {
        string a = RES_MESSAGE;
        GameObject obj = Resources.Load<GameObject>(a);
        if (obj)
        {
            // Here the CanvasScaler is changed on the loaded prefab before Instantiate, so the
            // copy starts with that resolution.
            CanvasScaler cs = obj.GetComponent<CanvasScaler>();
            if (cs != null)
            {
                if (Screen.orientation != ScreenOrientation.Portrait)
                {
                    cs.referenceResolution = new Vector2(FrameSetting.WIDTH_UI, FrameSetting.HEIGHT_UI);
                }
                else
                {
                    cs.referenceResolution = new Vector2(FrameSetting.HEIGHT_UI, FrameSetting.WIDTH_UI);
                }
            }
            GameObject go = UnityEngine.Object.Instantiate(obj);
            return go.AddComponent<MessageBox_C>();
        }
        return null;
    }

    /// <summary>
    /// 提示信息
    /// </summary>
    /// <param name="str"></param>
    public static void TiShiTalk(string str,float time)
    {
        // MessageBox is not a MonoBehaviour and cannot start coroutines itself, so the delayed
        // call runs through CoroutineManager.
        CoroutineManager.Add(yanshi(str, time));
    }

    private static IEnumerator yanshi(string str, float time)
    {
        // Waits the given number of seconds, then shows the toast through the one-argument
        // overload.
        yield return new WaitForSeconds(time);
        TiShiTalk(str);
    }
    /// <summary>
    /// 提示信息
    /// </summary>
    /// <param name="str"></param>
    public static void TiShiTalk(string str)
    {
        string path = RES_MESSAGE;
        GameObject prefab = Resources.Load(path) as GameObject;
        if (prefab == null)
        {
            Debug.LogError(path);
            return;
        }
        GameObject obj = GameObject.Instantiate(Resources.Load(path)) as GameObject;

        MessageBox_C box = obj.AddComponent<MessageBox_C>();
        // Init(str) resolves to the float overload with its default, so this toast is destroyed
        // after one second. No scaler adjustment is made on this path.
        box.Init(str);

    }
    public static void Prompt(string text, float time = 2)
    {
        // The prompt is destroyed after time seconds, two by default.
        ShowPrompt().Init(text, time);
    }


    /// <summary>
    /// Builds the shared message root only while MessageRoot is null. It instantiates the message
    /// prefab, keeps it across scene loads and caches its Center and Message children.
    /// </summary>
    private static void AssertLoadMessageUI()
    {
        if (MessageRoot == null)
        {
            var obj = Resources.Load<GameObject>(RES_MESSAGE);

            var sc = obj.GetComponent<CanvasScaler>();
            if (sc != null)
                if (Screen.orientation != ScreenOrientation.Portrait)
                {
                    sc.referenceResolution = new Vector2(FrameSetting.WIDTH_UI, FrameSetting.HEIGHT_UI);
                }
                else
                {
                    sc.referenceResolution = new Vector2(FrameSetting.HEIGHT_UI, FrameSetting.WIDTH_UI);
                }

            GameObject root = GameObject.Instantiate(obj);
            GameObject.DontDestroyOnLoad(root);
            if (root)
            {
                MessageRoot = root.transform.Find("Center");
                MessagePrefab = root.transform.Find("Message");
            }
        }
    }

}

/// <summary>
/// A component added to each box instance. The Init overloads set the text through TuWenHunPai on
/// Message/Text. For button boxes, they send both buttons to InvokeHandler, with true for OK and
/// false for Cancel.
/// </summary>
public class MessageBox_C : MonoBehaviour
{

    private MsgSelectHandler msgEvent;
    private MsgSelectHandlerWithParameter msgEventWithParameter;

    internal void Init(string text, bool LookOrDo, MsgSelectHandler msgEvent, float time = 0)
    {
        this.msgEvent = msgEvent;
        //设置文本
        transform.Find("Message/Text").GetOrAdd<TuWenHunPai>().InputText(text);

        Button cBtn = transform.GetChildComponent<Button>("CancelButton");
        Button oBtn = transform.GetChildComponent<Button>("OkButton");

        if (cBtn)
        {
            cBtn.onClick.AddListener(delegate { InvokeHandler(false); });
        }
        if (oBtn)
        {
            oBtn.onClick.AddListener(() => { InvokeHandler(true); });
        }
    }


    internal void Init_C(string text, bool LookOrDo, MsgSelectHandler msgEvent, float time = 0)
    {
        this.msgEvent = msgEvent;
        //设置文本
        transform.Find("Message/Text").GetOrAdd<TuWenHunPai>().InputText(text);

        Button cBtn = transform.GetChildComponent<Button>("CancelButton");
        Button oBtn = transform.GetChildComponent<Button>("OkButton");
        cBtn.transform.gameObject.SetActive(false);
        // OK keeps its y and z, but x is set to 0, which centres it in its parent once Cancel is
        // hidden.
        Vector3 v = oBtn.transform.localPosition;
        oBtn.transform.localPosition = new Vector3(0, v.y, v.z);
        if (oBtn)
        {
            oBtn.onClick.AddListener(() => { InvokeHandler(true); });
        }
    }


    /// <summary>
    /// This overload sets the text only: it wires no buttons and schedules no timed destroy.
    /// </summary>
    internal void Init(string text, string type)
    {
        //设置文本
        transform.Find("Message/Text").GetOrAdd<TuWenHunPai>().InputText(text);
    }

    internal void Init(string text, float time = 1)
    {
        //设置文本
        transform.Find("Message/Text").GetOrAdd<TuWenHunPai>().InputText(text);

        // The object is destroyed after time seconds, one by default.
        Destroy(gameObject, time);
    }
    internal void Init(string text, bool LookOrDo, MsgSelectHandlerWithParameter msgEvent, object parameter, float time = 0)
    {
        msgEventWithParameter = msgEvent;
        //设置文本
        transform.Find("Message/Text").GetOrAdd<TuWenHunPai>().InputText(text);

        Button cBtn = transform.GetChildComponent<Button>("CancelButton");
        Button oBtn = transform.GetChildComponent<Button>("OkButton");
        if (cBtn)
        {
            // Both listeners capture parameter and hand it back with the clicked result.
            cBtn.onClick.AddListener(delegate { InvokeHandler(false, parameter); });
        }
        if (oBtn)
        {
            oBtn.onClick.AddListener(() => { InvokeHandler(true, parameter); });
        }
    }

    internal void Init3(string text, string buttonName1, string buttonName2, bool LookOrDo, MsgSelectHandler msgEvent, float time = 0)
    {
        this.msgEvent = msgEvent;
        //设置文本
        transform.Find("Message/Text").GetOrAdd<TuWenHunPai>().InputText(text);

        Button cBtn = transform.GetChildComponent<Button>("CancelButton");
        // The labels are written to each button's child Text: buttonName2 on Cancel and
        // buttonName1 on OK.
        cBtn.transform.Find("Text").GetComponent<Text>().text = buttonName2;
        Button oBtn = transform.GetChildComponent<Button>("OkButton");
        oBtn.transform.Find("Text").GetComponent<Text>().text = buttonName1;
        if (cBtn)
        {
            cBtn.onClick.AddListener(delegate { InvokeHandler(false); });
        }
        if (oBtn)
        {
            oBtn.onClick.AddListener(() => { InvokeHandler(true); });
        }
    }


    private void InvokeHandler(bool isOkClicked, object parameter = null)
    {
        // b is reset and the box destroyed before the callbacks run. Destroy takes effect at the
        // end of the frame, and because b is already true, a callback can open the next MsgBox
        // straight away. Both handler kinds are called when set, though each Init fills only one.
        MessageBox.b = true;
        Destroy(gameObject);

        if (msgEvent != null)
        {
            msgEvent(isOkClicked);
        }
        if (msgEventWithParameter != null)
        {
            msgEventWithParameter(isOkClicked, parameter);
        }
    }

    void Awake()
    {
        // The box survives scene loads, so it stays until a button or its timer removes it.
        DontDestroyOnLoad(gameObject);
    }
}
