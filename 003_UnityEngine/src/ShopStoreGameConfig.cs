/********************************************************************
	created:	2018/7/27
	file base:	ShopStoreGameConfig.cs
	
	purpose:	商城配置信息
*********************************************************************/

using System.Collections.Generic;
using SimpleJSON;

[Config(FileName = "storeConfig")]
public class ShopStoreGameConfig
{
    /// <summary>
    /// Parses the "storeConfig" text and fills ShopItemInfoList through Init.
    /// </summary>
    public ShopStoreGameConfig(string configStr)
    {
        JSONNode config = JSON.Parse(configStr);
        Init(config);
    }

    public List<ShopItemInfo> ShopItemInfoList { get; private set; }

    /// <summary>
    /// Treats the root as an array with one entry per shop item. A null node returns early and
    /// leaves ShopItemInfoList null. Each call replaces the list instead of adding to it.
    /// </summary>
    public void Init(JSONNode config)
    {
        if (config == null) return;

        ShopItemInfoList = new List<ShopItemInfo>(config.Count);
        for (int i = 0; i < config.Count; ++i)
        {
            ShopItemInfoList.Add(new ShopItemInfo(config[i]));
        }

    }
}

//平台充值配置信息
public class ShopItemInfo
{

    /// <summary>
    /// Copies one shop item from its JSON entry. Price, StoreType and MoneyType are read as
    /// integers, OpenBuy as a boolean, and the remaining fields as strings.
    /// </summary>
    public ShopItemInfo(JSONNode node)
    {
        Name = node["name"].Value;
        StoreType = node["storeType"].AsInt;
        Price = node["price"].AsInt;
        Desc = node["desc"].Value;
        Code = (string)node["code"];
        MoneyType = node["moneyType"].AsInt;
        OpenBuy = node["openBuy"].AsBool;
    }
    public string Name { get; private set; }
    public int StoreType { get; private set; }
    public int Price { get; private set; }
    public string Desc { get; private set; }
    public string Code { get; private set; }
    public int MoneyType { get; private set; }
    public bool OpenBuy { get; private set; }

}
