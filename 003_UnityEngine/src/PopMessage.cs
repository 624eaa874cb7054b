/*
 * Queues pop-up text and shows it one line at a time in a vertical group. ins returns the live
 * instance or instantiates the prefab. AddText appends to messageList and starts CreateItem only
 * when the list was empty, because a non-empty list means the loop is already running. CreateItem
 * adds one line every createTime seconds and slides the group by one cell each time. When the
 * queue is drained, it schedules the object's own destruction after DestroyTime.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
/// <summary>
/// 弹出消息框
/// </summary>
public class PopMessage : MonoBehaviour
{
    const string path = "Components/MessageBox/PopMessage";
    //表示数据列表
    public List<string> messageList = new List<string>();

    //内容盒子
    private Transform Group;
    //内容子对象
    private Transform Text;
    //每个显示对象的高度
    private float cellLen;
    //第一个位置高度
    private float startPos;
    //当前个数
    private int index = 0;
    //创建子对象的间隔时间
    float createTime = 0.5f;
    //移动时间
    float moveTime = 0.2f;
    //删除时间
    public float DestroyTime = 0.5f;
    //等待删除的协程
    private Coroutine destroyRoutine;

    static PopMessage message;
    /// <summary>
    /// Awake assigns the static field as soon as AddComponent runs. Once the object is destroyed,
    /// Unity's null comparison treats the field as null, so the next access builds a fresh
    /// instance.
    /// </summary>
    public static PopMessage ins
    {
        get
        {
            if (message == null)
                return ShowMessage();
            return message;
        }
    }

    static PopMessage ShowMessage()
    {
        GameObject prefab = Resources.Load(path) as GameObject;
        if (prefab == null)
        {
            Debug.LogError(path);
            return null;
        }
        GameObject popMessageObject = GameObject.Instantiate(Resources.Load(path)) as GameObject;
        return popMessageObject.AddComponent<PopMessage>();
    }
    void Awake()
    {
        message = this;
        //初始化数据
        Group = transform.Find("Panel/Group");
        Text = transform.Find("Panel/Group/Text");
        startPos = Group.localPosition.y;
        var height = Text.GetComponent<ILayoutElement>().preferredHeight;
        // One cell is the template's preferred height plus the group spacing. For example, a
        // height of 30 and spacing of 10 move the group 40 units per line.
        cellLen = height + Group.GetComponent<VerticalLayoutGroup>().spacing;
    }
    void Start()
    {

    }

    void Update()
    {

    }

    public void AddText(string text)
    {
        if (messageList.Count == 0)
        {
            messageList.Add(text);
            if (destroyRoutine != null)
            {
                StopCoroutine(destroyRoutine);
                destroyRoutine = null;
            }
            StartCoroutine(CreateItem());//序列化弹文字
        }
        else
        {
            messageList.Add(text);
        }
    }

    System.Collections.IEnumerator CreateItem()
    {
        while (messageList.Count > 0)//循环弹出弹框
        {
            yield return new WaitForSeconds(createTime);
            Transform childText = Instantiate(Text).SetText(messageList[0]);
            childText.SetParent(Group);
            childText.localScale = Vector3.one;
            // The target is startPos plus cellLen times the number of lines already added. With
            // startPos 0 and cellLen 40, the third line moves the group to 80.
            Group.transform.DOLocalMoveY(startPos + cellLen * index, moveTime, true);
            index++;
            messageList.RemoveAt(0);
        }
        // A message added after the queue empties but before the destroy cancels the destroy
        // and starts the display loop again.
        destroyRoutine = StartCoroutine(waitforDestroy());
    }

    private System.Collections.IEnumerator waitforDestroy()
    {
        yield return new WaitForSeconds(DestroyTime);
        Destroy(this.gameObject);
    }
}
