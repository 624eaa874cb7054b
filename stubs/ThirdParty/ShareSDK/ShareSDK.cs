// Stand-in of ShareSDK for Unity (namespace cn.sharesdk.unity3d): the sign-in and share service.
// There is no WeChat or QQ client here. Signing in answers with a profile read from a setting:
// StreamingAssets/ShareSDKUser.json (nickname, headimgurl, openid, unionid, sex, city, province), where the
// environment variable SHARESDK_USER, when set, replaces the nickname and gives openid/unionid made from it,
// so each person can sign in under a name of their choosing. Sharing logs what would have been shared and
// answers success. Answers go synchronously through the handler fields the caller set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SimpleJSON;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType
    {
        WeChat = 22,
        WeChatMoments = 23,
        QQ = 24,
    }

    public enum ResponseState
    {
        Success = 1,
        Fail = 2,
        Cancel = 3,
    }

    public class ShareContent
    {
        readonly Hashtable shareParams = new Hashtable();

        public void SetTitle(string title) { shareParams["title"] = title; }
        public void SetText(string text) { shareParams["text"] = text; }
        public void SetImageUrl(string imageUrl) { shareParams["imageUrl"] = imageUrl; }
        public void SetImagePath(string imagePath) { shareParams["imagePath"] = imagePath; }
        public void SetTitleUrl(string titleUrl) { shareParams["titleUrl"] = titleUrl; }
        public void SetUrl(string url) { shareParams["url"] = url; }
        public void SetSiteUrl(string siteUrl) { shareParams["siteUrl"] = siteUrl; }
        public void SetShareType(int shareType) { shareParams["shareType"] = shareType; }

        internal Hashtable GetShareParams() { return shareParams; }
    }

    public class ShareSDK : MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        public EventHandler authHandler;
        public EventHandler shareHandler;
        public EventHandler showUserHandler;

        readonly HashSet<PlatformType> authorized = new HashSet<PlatformType>();
        int reqID;

        public bool IsClientValid(PlatformType type) { return true; }

        public bool IsAuthorized(PlatformType type) { return authorized.Contains(type); }

        public int Authorize(PlatformType type)
        {
            Hashtable user = ReadProfile();
            if (user != null) authorized.Add(type);
            Answer(authHandler, user != null ? ResponseState.Success : ResponseState.Fail, type, user ?? new Hashtable());
            return reqID;
        }

        public void CancelAuthorize(PlatformType type)
        {
            authorized.Remove(type);
        }

        public int GetUserInfo(PlatformType type)
        {
            Hashtable user = IsAuthorized(type) ? ReadProfile() : null;
            Answer(showUserHandler, user != null ? ResponseState.Success : ResponseState.Fail, type, user ?? new Hashtable());
            return reqID;
        }

        public int ShareContent(PlatformType type, ShareContent content)
        {
            Hashtable shared = content.GetShareParams();
            Debug.Log("ShareSDK: share to " + type + ": " + shared.toJson());
            Answer(shareHandler, ResponseState.Success, type, shared);
            return reqID;
        }

        void Answer(EventHandler handler, ResponseState state, PlatformType type, Hashtable data)
        {
            reqID++;
            if (handler != null) handler(reqID, state, type, data);
        }

        /// <summary>The signed-in user's profile from the setting, or null when there is none.</summary>
        static Hashtable ReadProfile()
        {
            var user = new Hashtable();
            string file = Path.Combine(Application.streamingAssetsPath, "ShareSDKUser.json");
            if (File.Exists(file))
            {
                JSONClass json = JSON.Parse(File.ReadAllText(file)).AsObject;
                if (json != null)
                {
                    foreach (string key in new[] { "nickname", "headimgurl", "openid", "unionid", "sex", "city", "province" })
                        user[key] = json[key].Value;
                }
            }
            string name = Environment.GetEnvironmentVariable("SHARESDK_USER");
            if (!string.IsNullOrEmpty(name))
            {
                user["nickname"] = name;
                user["openid"] = "openid_" + name;
                user["unionid"] = "unionid_" + name;
            }
            if (user["unionid"] == null || (string)user["unionid"] == string.Empty) return null;
            foreach (string key in new[] { "headimgurl", "city", "province" })
                if (user[key] == null) user[key] = string.Empty;
            if (user["sex"] == null || (string)user["sex"] == string.Empty) user["sex"] = "0";
            return user;
        }
    }
}
