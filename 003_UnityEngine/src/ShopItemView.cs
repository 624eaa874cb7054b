/*
 * One clickable shop entry. SetInfo keeps the item data and writes its name and price into child
 * text nodes. A pointer click raises onClick with the view itself, so a subscriber can read Info
 * to learn which item was chosen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShopItemView : MonoBehaviour ,IPointerClickHandler
{
    private Transform ItemImage;
    private Transform NameText;
    private Transform HBImage;
    private Transform infoText;
    ShopItemInfo info;
    public event System.Action<ShopItemView> onClick;
    /// <summary>
    /// Read by click subscribers to get Price and Code for the purchase.
    /// </summary>
    public ShopItemInfo Info
    {
        get
        {
            return info;
        }

        set
        {
            info = value;
        }
    }

    // Use this for initialization
    void Awake()
    {
        ItemImage = transform.Find("ItemImage");
        NameText = transform.Find("NameText");
        HBImage = transform.Find("HBImage");
        infoText = transform.Find("infoText");
    }

    void Start()
    {

    }

    void OnDestroy()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    internal void SetInfo(ShopItemInfo info)
    {
        Info = info;
        NameText.SetText(info.Name);
        // The price is shown as a raw number, with no currency formatting.
        infoText.SetText(info.Price.ToString());
    }

    #region IPointerClickHandler implementation
    public void OnPointerClick(PointerEventData eventData)
    {
        // With no subscribers a click does nothing.
        if (onClick!=null)
        {
            onClick(this);
        }
    }
    #endregion
}
