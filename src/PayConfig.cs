/*
 * Serializable price record holding coin, diamond, money and fragment costs, all defaulting to
 * zero.
 */
using System;
using UnityEngine;

[Serializable]
public class PayConfig
{
    public int payConfigId = 0;
    public int priceInCoin = 0;
    public int priceInDiamond = 0;
    public int priceInMoney = 0;
    public int buyInFragmentId = 0;
    public int priceInFragment = 0;
}
