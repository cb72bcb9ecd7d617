// Replacement of NGUI's label: the text is all the game's scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}
