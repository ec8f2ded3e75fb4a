/*
 * Builds the visible order on a tray from gameplay events. The listeners added in Start find the
 * object in tableIngredientList whose tag equals the event's tag. Each one puts a copy of it under
 * the tray at the next free slot and pops it from 0.8 to full scale. Ingredients stack into up to
 * six slots and other items fill up to three, each kind tracked by its own counter and list. The
 * served, time-out and failed events destroy every copy and set both counters back to zero.
 * EventManager.instance must exist by the time Start runs.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;

public class TableIngredient : MonoBehaviour
{
    /// <summary>
    /// Source objects that get copied onto the tray. They are matched by tag, the first match wins,
    /// and the list is shared by ingredients and other items.
    /// </summary>
    public List<GameObject> tableIngredientList;
        /// <summary>
        /// Copies placed on the tray for the current customer; a served customer, a customer's time
        /// running out or a wrong item destroys them and empties these lists.
        /// </summary>
        List<GameObject> tempIngredientList = new List<GameObject>();
        List<GameObject> tempOtherItemList  = new List<GameObject>();
        public GameObject tray;

    /// <summary>
    /// Tray-local slot positions, filled from bottom to top in the order ingredients arrive; Start
    /// overwrites any values set in the Inspector.
    /// </summary>
    public Vector3 ingredientPos1;
    public Vector3 ingredientPos2;
    public Vector3 ingredientPos3;
    public Vector3 ingredientPos4;
    public Vector3 ingredientPos5;
    public Vector3 ingredientPos6;

    /// <summary>
    /// Tray-local slots for other items, which Start also overwrites.
    /// </summary>
    public Vector3 otherItemPos1;
    public Vector3 otherItemPos2;
    public Vector3 otherItemPos3;

    /// <summary>
    /// Sorting order for each ingredient slot; the values rise so that each later slot draws over
    /// the one below it.
    /// </summary>
    public int ingredient1Lyer;
    public int ingredient2Lyer;
    public int ingredient3Lyer;
    public int ingredient4Lyer;
    public int ingredient5Lyer;
    public int ingredient6Lyer;

    public int otherItem1Lyer;
    public int otherItem2Lyer;
    public int otherItem3Lyer;
    
    /// <summary>
    /// Count of items placed since the last reset, where the value after incrementing picks the
    /// slot, so 1 means the first slot.
    /// </summary>
    int ingredientCounter;
    int otherItemCounter;
    GameObject currentShowingItem;
    GameObject currentShowingOtherItem;
    
    void Start()
    {
        ingredientCounter               = 0;
        otherItemCounter                = 0;

        // These assignments replace any Inspector values for the layer fields, so changing the
        // layering means editing here.
        ingredient1Lyer                 = 3;
        ingredient2Lyer                 = 5;
        ingredient3Lyer                 = 6;
        ingredient4Lyer                 = 7;
        ingredient5Lyer                 = 8;
        ingredient6Lyer                 = 9;
        
        // The first two other-item slots share order 2, and the third uses 3.
        otherItem1Lyer                  = 2;
        otherItem2Lyer                  = 2;
        otherItem3Lyer                  = 3;
        
        // Both branches assign identical positions, so the layout is the same in every world.
        if(WorldSelection.selectedWorld == "world1")
        {
            ingredientPos1              = new Vector3 (-0.07116473f, 0.2846591f,  0);
            ingredientPos2              = new Vector3 (-0.07116473f, 0.5500f,     0);
            ingredientPos3              = new Vector3 (-0.07116473f, 0.7300f,     0);
            ingredientPos4              = new Vector3 (-0.07116473f, 0.9500f,     0);
            ingredientPos5              = new Vector3 (-0.07116473f, 1.1800f,     0);
            ingredientPos6              = new Vector3 (-0.07116473f, 1.4100f,     0);

            otherItemPos1               = new Vector3 (-2.09f, 0.63f, 0);
            otherItemPos2               = new Vector3 (1.95f, 0.63f, 0);
            otherItemPos3               = new Vector3 (1.95f, -0.02f, 0);
        }
        else
        {
            ingredientPos1              = new Vector3 (-0.07116473f, 0.2846591f,  0);
            ingredientPos2              = new Vector3 (-0.07116473f, 0.5500f,     0);
            ingredientPos3              = new Vector3 (-0.07116473f, 0.7300f,     0);
            ingredientPos4              = new Vector3 (-0.07116473f, 0.9500f,     0);
            ingredientPos5              = new Vector3 (-0.07116473f, 1.1800f,     0);
            ingredientPos6              = new Vector3 (-0.07116473f, 1.4100f,     0);

            otherItemPos1               = new Vector3 (-2.09f, 0.63f, 0);
            otherItemPos2               = new Vector3 (1.95f, 0.63f, 0);
            otherItemPos3               = new Vector3 (1.95f, -0.02f, 0);
        }
        

        // The listener is registered in Start, so any event raised before this component starts
        // places nothing on the tray.
        EventManager.instance.OnSuccessFullyAddIngredient.AddListener((string tag) =>
        {
            // The counter is incremented before the lookup, so the first ingredient after a reset
            // gets counter 1 and slot 1.
            ingredientCounter++;

            // A linear scan that compares the GameObject tag, not its name; break keeps the first
            // match when tags repeat.
            foreach (var item in tableIngredientList)
            {
                if (item.tag.Equals(tag))
                {
                    currentShowingItem = item;
                    break;
                }
            }

            // A counter above 6 matches no branch, so no further ingredients are shown until a
            // reset sets it back to 0.
            if (ingredientCounter == 1)
            {
                GameObject copy    = Instantiate(currentShowingItem);
                // Setting the parent before localPosition makes the slot coordinates relative to
                // the tray. For example, the third ingredient lands at (-0.071, 0.73, 0) with
                // sorting order 6.
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = ingredientPos1;
                // Starting at 0.8 and tweening to 1 with OutElastic gives a half-second bounce as
                // the item lands.
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                // Every source object needs a SpriteRenderer, or GetComponent returns null here.
                copy.GetComponent<SpriteRenderer> ().sortingOrder = ingredient1Lyer;
                
                // The copy is recorded so that the reset listeners can destroy it later.
                tempIngredientList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            else if (ingredientCounter == 2)
            {
                GameObject copy   = Instantiate(currentShowingItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = ingredientPos2;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = ingredient2Lyer;
                tempIngredientList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);

                
            }
            else if (ingredientCounter == 3)
            {
                GameObject copy   = Instantiate(currentShowingItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = ingredientPos3;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = ingredient3Lyer;
                tempIngredientList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            else if (ingredientCounter == 4)
            {
                GameObject copy   = Instantiate(currentShowingItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = ingredientPos4;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = ingredient4Lyer;
                tempIngredientList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            else if (ingredientCounter == 5)
            {
                GameObject copy   = Instantiate(currentShowingItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = ingredientPos5;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = ingredient5Lyer;
                tempIngredientList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            else if (ingredientCounter == 6)
            {
                GameObject copy   = Instantiate(currentShowingItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = ingredientPos6;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = ingredient6Lyer;
                tempIngredientList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            
        });

        EventManager.instance.OnSuccessFullyOtherItem.AddListener((string tag) =>
        {
            // Follows the same scheme as the ingredient listener, with its own counter, three
            // slots and a separate list, so a fourth other item is not shown.
            otherItemCounter++;
            // Searches the same tableIngredientList as the ingredient listener, so other-item
            // sources must be in that list too.
            foreach (var item in tableIngredientList)
            {
                if (item.tag.Equals(tag))
                {
                    currentShowingOtherItem = item;
                    break;
                }
            }

            if (otherItemCounter == 1)
            {
                GameObject copy    = Instantiate(currentShowingOtherItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = otherItemPos1;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = otherItem1Lyer;
                tempOtherItemList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            else if (otherItemCounter == 2)
            {
                GameObject copy    = Instantiate(currentShowingOtherItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = otherItemPos2;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = otherItem2Lyer;
                tempOtherItemList.Add(copy);

                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            else if (otherItemCounter == 3)
            {
                GameObject copy    = Instantiate(currentShowingOtherItem);
                copy.transform.parent          = tray.transform;
                copy.transform.localPosition   = otherItemPos3;
                copy.transform.localScale      = new Vector3 (0.8f, 0.8f, 0.8f);
                copy.GetComponent<SpriteRenderer> ().sortingOrder = otherItem3Lyer;
                tempOtherItemList.Add(copy);
                copy.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.OutElastic);
            }
            
        });

        // The customer leaves with or without the food, so the tray is cleared for the next one.
        EventManager.instance.OnCustomerServedSuccessfully.AddListener(() =>
        {
            // Both counters go back to 0 so that the next item lands in slot 1 again.
            ingredientCounter = 0;
            otherItemCounter = 0;
            tempIngredientList.ForEach(Destroy);
            // Destroy takes effect at the end of the frame, so the lists are cleared straight away
            // to drop the references before new copies are added.
            tempIngredientList.Clear();
            tempOtherItemList.ForEach(Destroy);
            tempOtherItemList.Clear();
        });

        // Applies the same reset as the served event.
        EventManager.instance.OnCustomerTimeEnd.AddListener(() =>
        {
            ingredientCounter = 0;
            otherItemCounter = 0;
            tempIngredientList.ForEach(Destroy);
            tempIngredientList.Clear();
            tempOtherItemList.ForEach(Destroy);
            tempOtherItemList.Clear();
        });

        // Applies the same reset once more, written with foreach loops instead of ForEach.
        EventManager.instance.OnFailedToAddIngredient.AddListener(() =>
        {
            ingredientCounter = 0;
            otherItemCounter = 0;
            foreach (var item in tempIngredientList)
            {
                Destroy(item);
            }

            tempIngredientList.Clear();

            foreach (var item in tempOtherItemList)
            {
                Destroy(item);
            }

            tempOtherItemList.Clear();
        });
    }

    
}
