/*
 * One leaderboard row: it shows the rank, a rank background sprite, the user name and the score
 * with a percent sign, and makes itself visible when filled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderBoardItem : MonoBehaviour
{
    public Image RankImageBg;
    public Text RankNum;
    public Text UserName;
    public Text UserScore;

    public Sprite[] RankSprites;

    public void UpdateDisplay(LeaderboardData data)
    {
        var rank = data.Rank;
        RankNum.text = rank.ToString();
        Sprite curSprite;
        // Ranks are 1-based. With 3 sprites, rank 2 uses index 1, and any rank above 3, such as 7,
        // reuses the last sprite.
        if (rank - 1 < RankSprites.Length)
        {
            curSprite = RankSprites[rank - 1];
        }
        else
        {
            curSprite = RankSprites[RankSprites.Length - 1];
        }

        RankImageBg.overrideSprite = curSprite;

        UserName.text = data.UserName;
        UserScore.text = data.UserScore + "%";
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

}
