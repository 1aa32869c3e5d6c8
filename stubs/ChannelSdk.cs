// Stand-in for the channel SDK (sign-in and pay); it answers unpaid unless a test's own call sets it.
using System;
using UnityEngine;

public class ChannelSdk
{
    static bool s_answerPaid;

    public void Login() => Debug.Log("ChannelSdk: sign-in requested");
    public void OnGamePause() => Debug.Log("ChannelSdk: game paused");
    public static void AnswerPaidForTest(bool paid) => s_answerPaid = paid;

    public void Pay(string product, int priceInMoney, Action<bool> onResult)
    {
        Debug.Log("ChannelSdk: pay " + product + " for " + priceInMoney + ": " + (s_answerPaid ? "paid" : "unpaid"));
        onResult(s_answerPaid);
    }
}
