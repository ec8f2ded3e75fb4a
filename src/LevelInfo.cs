/// <summary>
/// The level picked on the level-selection screen. World1LevelSelection.Btn_Click fills it, and the
/// gameplay scene reads it through World1LevelSelection.levelInfo.
/// </summary>
public class LevelInfo
{
    public int LevelNum;
    public int NumOfCustomer;
    public int LevelTime;
    public int NumOfUnLockIngredient;
    public int NumOfUnLockOtherItem;
}
