using UnityEngine;

/// <summary>
/// The saved balances, one PlayerPrefs key a currency: BALANCE_ plus its name.
/// </summary>
public class ScoreTable
{
    public ScoreTable()
    {
    }

    public static void ForceAddCollectable(int amount)
    {
        ScoreTable.Add(CurrencyType.Ruby, amount);
    }

    public static void ForceAddSakura(int amount)
    {
        ScoreTable.Add(CurrencyType.Sakura, amount);
    }

    public static void ForceAddKeys(int amount)
    {
        ScoreTable.Add(CurrencyType.Keys, amount);
    }

    public static int GetBalance(CurrencyType currencyType)
    {
        return PlayerPrefs.GetInt("BALANCE_" + currencyType);
    }

    /// <summary>
    /// Takes the amount only when the balance covers it, and says whether it did.
    /// </summary>
    public static bool Spend(CurrencyType currencyType, int amount)
    {
        if (ScoreTable.GetBalance(currencyType) < amount)
        {
            return false;
        }
        ScoreTable.Add(currencyType, -amount);
        return true;
    }

    private static void Add(CurrencyType currencyType, int amount)
    {
        PlayerPrefs.SetInt("BALANCE_" + currencyType, ScoreTable.GetBalance(currencyType) + amount);
    }
}
