/*
 * Panel listing cards as image items, each with a remaining count. For every card, SetMahjongItem
 * loads a model prefab keyed by color and count, places it under the camera's mjTipsPoint, renders
 * the UImahjongCamera into a Texture2D for the item image, and then hides and destroys the model.
 * The remaining count is the scene's surplus count for that card key minus the matching cards in
 * the player's hand. ClearItems runs first, so repeated calls replace the list instead of adding
 * to it.
 */
using System.Collections.Generic;
using UnityEngine;
using Network.Message;

public class MJCanHUcardpanel : UIBase
{
    private Camera shotCam;
    public GameObject mjPoint;
	private GameObject mj;
	private GameObject tempObj;
    private List<GameObject> itemList;
	private MJRoomState state;

    public override void OnAwake()
    {
		state = (MJRoomState)GameManager.Instance.currentState ;
        shotCam = GameObject.Find("UImahjongCamera").GetComponent<Camera>();
        itemList = new List<GameObject>();
        mjPoint = transform.Find("mjPoint").gameObject;

    }

    private Texture2D RenderGoTex()
    {
        // ReadPixels copies from RenderTexture.active, which is set to the camera's target right
        // after Render. The copy therefore holds the frame just drawn, and each call allocates a
        // new ARGB32 texture the size of that target.
        RenderTexture backRendertexture = shotCam.targetTexture;
        shotCam.Render();
        RenderTexture.active = backRendertexture;
        Debug.Log(RenderTexture.active);
        Texture2D t2d = new Texture2D(backRendertexture.width, backRendertexture.height,
            TextureFormat.ARGB32, false);
        t2d.ReadPixels(new Rect(0, 0, backRendertexture.width, backRendertexture.height), 0, 0);
        t2d.Apply();
        return t2d;
    }

    public void ShowCanHUCard(MJCardInfo data)
    {
        var mjTipsPoint = shotCam.transform.Find("mjTipsPoint");

		// The path suffix is the color's integer value followed by the count, so color 2 with
		// count 5 gives "25". The same key is built again below for the surplus lookup.
		mj = ResourceMgr.Load(UIEffectPath.MahjongPath + (int)data.cardColor + "" + data.count) as GameObject;
        tempObj = GameObject.Instantiate(mj, mjTipsPoint);
        tempObj.transform.localPosition = Vector3.zero;
        tempObj.transform.localRotation = Quaternion.Euler(-90, 90, 90);
        tempObj.transform.localScale = Vector3.one;

        // The model takes its anchor's layer so that it renders on the same layer as the
        // mjTipsPoint under the capture camera.
        tempObj.layer = mjTipsPoint.gameObject.layer;
    }

    public void SetMahjongItem(List<MJCardInfo> mjList)
    {
        ClearItems();
        for (int i=0;i<mjList.Count;i++)
        {
			var itemPrefab = ResourceMgr.Load ("GARNEVEL/MJUICardItem");
			GameObject itemObj = GameObject.Instantiate (itemPrefab) as GameObject;

            ShowCanHUCard(mjList[i]);
          
            itemObj.GetComponent<TipHUCardItemUI>().SetMahjongImage(RenderGoTex());
			string key = (int)mjList[i].cardColor + "" + mjList[i].count;
			int num = SenceObjectManager.Instance.GetSurplusCardNum(key);
			int handNum = MonoSingleton<MJMainSceneManager>.Instance.GetPlayerHandCardNum(mjList[i]);
			itemObj.GetComponent<TipHUCardItemUI>().SetSurplusNum(num - handNum);
			itemObj.transform.SetParent(mjPoint.transform);
            itemObj.transform.localPosition = new Vector3(itemObj.transform.localPosition.x, itemObj.transform.localPosition.y, 0);
            itemObj.transform.localScale = Vector3.one;

            itemList.Add(itemObj);

            // The temporary model is hidden and removed after its render, so only one is visible per loop step.
            tempObj.SetActive(false);
            GameObject.Destroy(tempObj);
        }
    }

    public void ClearItems()
    {
        if (itemList != null)
        {
            foreach (var item in itemList)
            {
                GameObject tem = item.gameObject;
                GameObject.Destroy(tem);
            }
            itemList.Clear();
        }
    }

    public void Close()
    {
        GameObject.Destroy(gameObject);
    }
    #region static methods
    internal static void Show(List<MJCardInfo> cardList)
    {
        GUIManager.Instance.LoadChildUI<MJCanHUcardpanel>("MJCanHUcardpanel", (MJCanHUcardpanel ui) => { ui.SetMahjongItem(cardList); });
    }

    internal static void CloseUI()
    {
        MJCanHUcardpanel ui = GUIManager.Instance.GetChildUI<MJCanHUcardpanel>();
        if (ui != null)
        {
            ui.Close();
        }
    }
    #endregion
}
