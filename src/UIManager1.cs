using UnityEngine;

/// <summary>
/// The gameplay scene's result. The gameplay sets it before the results scene loads, and LastScene
/// reads it through instance.
/// </summary>
public class UIManager1 : MonoBehaviour
{
    public static UIManager1 instance;

    public bool islevelCompleted;
    public int earnedCoins;
    public int servedCustomer;
    public int totalCustomer;

    void Awake()
    {
        instance = this;
    }
}
