/*
 * One sign-in reward: a string reward type, an int ID and amount, and an int IsVIPScaling value.
 * The properties pass values through. Nothing in this class applies any scaling; callers decide
 * what IsVIPScaling changes.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SignInReward
{
    private string rewardType;
    private int rewardID;
    private int rewardNumber;
    private int isVIPScaling;

    public string RewardType
    {
        get
        {
            return rewardType;
        }

        set
        {
            rewardType = value;
        }
    }

    public int RewardID
    {
        get
        {
            return rewardID;
        }

        set
        {
            rewardID = value;
        }
    }

    public int RewardNumber
    {
        get
        {
            return rewardNumber;
        }

        set
        {
            rewardNumber = value;
        }
    }

    public int IsVIPScaling
    {
        get
        {
            return isVIPScaling;
        }

        set
        {
            isVIPScaling = value;
        }
    }
}
