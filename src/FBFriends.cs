/*
 * Logs the player into Facebook when needed, then reads the profile and friends list in a chain of
 * callbacks: login, then "me", then "me/friends". Each step stops with a log line on error. The
 * results go into GameData and PlayerPrefs, and FBLoginSuccess is queued only when the whole chain
 * succeeds. Init creates the single instance and answers Invitefriends with a request dialog,
 * after which the main menu is shown again whatever the dialog's outcome.
 */
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Facebook login, the player's name and picture, the friends' list and the challenge dialog.
/// </summary>
public class FBFriends
{
    public static FBFriends Instance { get; private set; }

    private static readonly List<string> ReadPermissions = new List<string>() { "public_profile", "user_friends" };

    public static void Init()
    {
        Instance = new FBFriends();
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.Invitefriends, Instance.OnInviteFriends);
    }

    /// <summary>
    /// Logs in first when not logged in, then reads the player and the friends' list.
    /// </summary>
    public void GetFriendsList()
    {
        if (FB.IsLoggedIn)
        {
            LoadMe();
            return;
        }
        FB.LogInWithReadPermissions(ReadPermissions, OnLogin);
    }

    private void OnLogin(ILoginResult result)
    {
        // A cancel or an error ends the chain with only a log line; no event is queued.
        if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("[FBFriends] login not done: " + result.Error);
            return;
        }
        LoadMe();
    }

    private void LoadMe()
    {
        FB.API("me?fields=id,name,picture", HttpMethod.GET, OnMeLoaded);
    }

    private void OnMeLoaded(IGraphResult result)
    {
        if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("[FBFriends] me: " + result.Error);
            return;
        }
        var me = result.ResultDictionary;
        GameData.IsFBLogin = true;
        GameData.LocalPlayerName = (string)me["name"];
        // The casts and lookups expect the reply to contain name and picture.data.url; a different
        // shape throws inside this callback.
        var picture = (IDictionary<string, object>)me["picture"];
        var pictureData = (IDictionary<string, object>)picture["data"];
        GameData.MyFBImage = (string)pictureData["url"];
        FB.API("me/friends", HttpMethod.GET, OnFriendsLoaded);
    }

    private void OnFriendsLoaded(IGraphResult result)
    {
        if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("[FBFriends] friends: " + result.Error);
            return;
        }
        // The friends reply is stored as raw JSON, next to the fetch time as a Unix-seconds
        // string.
        PlayerPrefs.SetString("friends", result.RawResult);
        PlayerPrefs.SetString("lastgetme", DateUtils.GetSecondsByCurrentTime().ToString());
        GameData.Version = Application.version;
        GameData.Save();
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.FBLoginSuccess);
    }

    private void OnInviteFriends(IEventData obj)
    {
        var lang = GameData.CurrentLang;
        FB.AppRequest(Lang.challengeFriends[lang], null, null, null, null, string.Empty, Lang.challenge[lang], OnInviteClosed);
    }

    private void OnInviteClosed(IAppRequestResult result)
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowMainMenu);
    }
}
