/// <summary>
/// ScoreTable saves each balance under BALANCE_ plus the member's name, such as BALANCE_Ruby.
/// </summary>
public enum CurrencyType
{
    Ruby,
    Sakura,
    Keys,
    IAP
}
