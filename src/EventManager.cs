using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The gameplay scene's events. instance is set in Awake, so it is ready before TableIngredient.Start
/// adds its listeners. The two item events carry the item's tag.
/// </summary>
public class EventManager : MonoBehaviour
{
    public static EventManager instance;

    public UnityEvent<string> OnSuccessFullyAddIngredient = new UnityEvent<string>();
    public UnityEvent<string> OnSuccessFullyOtherItem = new UnityEvent<string>();
    public UnityEvent OnCustomerServedSuccessfully = new UnityEvent();
    public UnityEvent OnCustomerTimeEnd = new UnityEvent();
    public UnityEvent OnFailedToAddIngredient = new UnityEvent();

    void Awake()
    {
        instance = this;
    }
}
