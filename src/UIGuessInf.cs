public interface UIGuessInf
{
    /// <summary>
    /// Contract for a guess UI: shop access, local user id, server guess results, rewards and
    /// player mail.
    /// </summary>
    void OpenShop(int itemId);

    string GetUserIdFromLocal();

    bool GetGuessResultFromServer(int guessConfigId);

    void ConnectServerToGetGuessResult(string userid, int guessConfigId);

    void DoGetBigReward();

    void SendEmailToPlayer();
}
