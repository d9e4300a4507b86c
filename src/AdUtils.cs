/*
 * Routes a JSON ad request to a handler: the request must hold non-empty AdType and AdPlacementId
 * strings, AdType picks the handler and AdPlacementId is passed to it. Any missing piece is logged
 * and gives false, as does an AdType with no handler; true means a handler ran.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;

public static class AdUtils
{
    public static bool TypeShowAd(string adParameterJson, Dictionary<string, Action<string>> showHandlers)
    {
        if (string.IsNullOrEmpty(adParameterJson))
        {
            Debug.LogWarning("null ad parameter ");
            return false;
        }

        var adParameter = JSONNode.Parse(adParameterJson);
        if (adParameter == null)
        {
            Debug.LogWarning("wrong ad parameter");
            return false;
        }

        var adType = (string)adParameter["AdType"];
        if (string.IsNullOrEmpty(adType))
        {
            Debug.LogWarning("ShowAd must have AdType");
            return false;
        }

        var adPlacementId = (string)adParameter["AdPlacementId"];
        if (string.IsNullOrEmpty(adPlacementId))
        {
            Debug.LogWarning("ShowAd must have PlacementId");
            return false;
        }

        // The lookup uses the dictionary's own comparer, which for a default Dictionary is
        // case-sensitive, so "rewardad" would not match "RewardAd".
        if (showHandlers.ContainsKey(adType))
        {
            showHandlers[adType](adPlacementId);
            return true;
        }
        else
        {
            Debug.LogWarning("not support adtype" + adType);
            return false;
        }
    }
}
