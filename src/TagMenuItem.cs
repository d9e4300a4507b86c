using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One tab of a TagMenu; a click chooses it. ChosenObj shows while it is the chosen tab.
/// </summary>
public class TagMenuItem : MonoBehaviour, IPointerClickHandler
{
    public GameObject ChosenObj;

    private TagMenu _menu;
    private int _index;

    public bool IsChosen { get; protected set; }

    public void Init(TagMenu menu, int index)
    {
        _menu = menu;
        _index = index;
    }

    public void SetChosen(bool chosen)
    {
        IsChosen = chosen;
        ChosenObj.SetActive(chosen);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (_menu != null)
        {
            _menu.ChooseTag(_index);
        }
    }
}
