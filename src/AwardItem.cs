/*
 * Names the two kinds of award an item can grant.
 */
using UnityEngine;

public enum AwardItem
{
    CoinAward,
    FualAward
}
