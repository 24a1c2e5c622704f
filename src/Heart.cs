/*
 * Serializable pair of a UI Image and an int health value, both set by the constructor.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Heart
{
    public Image heartImage;
    public int currentHealthPoint;

    public Heart(Image _heartImage, int _currentHealthPoint)
    {
        heartImage = _heartImage;
        currentHealthPoint = _currentHealthPoint;
    }

}
