using System;
using UnityEngine;

/// <summary>
/// A row of tabs numbered from 1; choosing one marks it and calls the callback.
/// </summary>
public class TagMenu : MonoBehaviour
{
    public TagMenuItem[] Tags;

    private Action<int, TagMenuItem> _onChoose;

    public void Init(Action<int, TagMenuItem> onChoose)
    {
        _onChoose = onChoose;
        for (int i = 0; i < Tags.Length; i++)
        {
            Tags[i].Init(this, i + 1);
        }
    }

    public void ChooseTag(int index)
    {
        for (int i = 0; i < Tags.Length; i++)
        {
            Tags[i].SetChosen(i + 1 == index);
        }
        if (_onChoose != null)
        {
            _onChoose(index, Tags[index - 1]);
        }
    }
}
