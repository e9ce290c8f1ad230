// Stand-in for the TalkingData Game Analytics SDK (service not rebuilt): the account, mission and item
// calls the project makes; nothing is sent or kept.

public enum AccountType
{
    ANONYMOUS = 0,
    REGISTERED = 1
}

public class TDGAAccount
{
    TDGAAccount()
    {
    }

    public static TDGAAccount SetAccount(string accountId)
    {
        return new TDGAAccount();
    }

    public void SetAccountType(AccountType type)
    {
    }

    public void SetLevel(int level)
    {
    }

    public void SetAccountName(string accountName)
    {
    }
}

public static class TDGAMission
{
    public static void OnBegin(string missionId)
    {
    }

    public static void OnCompleted(string missionId)
    {
    }

    public static void OnFailed(string missionId, string cause)
    {
    }
}

public static class TDGAItem
{
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
    }

    public static void OnUse(string item, int itemNumber)
    {
    }
}
