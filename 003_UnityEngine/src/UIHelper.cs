using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Network.Message;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Image helpers for the UI: avatars downloaded once and kept in the cache folder at path, and the
/// mahjong tile sprites.
/// </summary>
public static class UIHelper
{
    public static string path = Application.persistentDataPath + "/ImageCache/";

    /// <summary>
    /// Shows the image at url on the RawImage when it has arrived; an empty url leaves the image
    /// as it is. id names the owner of the image (a player id, or 0) and is not needed for the
    /// cache, which is keyed by the url.
    /// </summary>
    public static void GetHttpImg(string url, int id, ref RawImage image)
    {
        if (string.IsNullOrEmpty(url) || image == null)
        {
            return;
        }
        CoroutineManager.Add(LoadImage(url, image));
    }

    static IEnumerator LoadImage(string url, RawImage image)
    {
        string file = path + Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(url)));
        bool cached = File.Exists(file);
        WWW www = new WWW(cached ? "file://" + file : url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError("image load error " + www.error + "..." + url);
            yield break;
        }
        if (!cached)
        {
            Directory.CreateDirectory(path);
            File.WriteAllBytes(file, www.bytes);
        }
        // The row may have been destroyed while the image was loading.
        if (image != null)
        {
            image.texture = www.texture;
        }
    }

    /// <summary>
    /// The flat tile picture: HHMJ/RES/mj + colour + number, named like the tile models.
    /// </summary>
    public static Sprite GetMaJiangSprite(MJCardInfo card)
    {
        return ResourceMgr.Load<Sprite>("HHMJ/RES/mj" + (int)card.cardColor + card.count);
    }

    /// <summary>
    /// Deletes everything inside the folder and keeps the folder.
    /// </summary>
    public static void deleteDirs(DirectoryInfo dir)
    {
        if (!dir.Exists)
        {
            return;
        }
        foreach (FileInfo file in dir.GetFiles())
        {
            file.Delete();
        }
        foreach (DirectoryInfo sub in dir.GetDirectories())
        {
            sub.Delete(true);
        }
    }
}
