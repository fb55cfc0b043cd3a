/*
 * Toggles the store and all-vehicles UI objects, with one method setting each object's active
 * state.
 */
using UnityEngine;

public class MnStore : Singleton<MnStore> 
{
    public GameObject uiStore;
    public GameObject uiAllVehicles;

    public void UiStore(bool value)
    {
        uiStore.SetActive(value);
    }

    public void UiAllVehicles(bool value)
    {
        uiAllVehicles.SetActive(value);
    }
}
