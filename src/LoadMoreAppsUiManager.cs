using UnityEngine;
using UnityEngine.UI;

public class LoadMoreAppsUiManager : MonoBehaviour
{

    public GameObject disableBackPanel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The back panel stays active exactly as long as this panel is enabled.
    /// </summary>
    void OnEnable()
    {
        disableBackPanel.SetActive(true);
    }


    void OnDisable()
    {
        disableBackPanel.SetActive(false);
    }


    public void OnCloseButtonClick()
    {
        // Closing goes through UiManager, so OnDisable then switches the back panel off.
        UiManager.GetUiManagerInstance.IsEnableLoadMoreAppsPanel = false;
    }


}
