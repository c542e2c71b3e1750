/*
 * Scales this object's GUI text font size and pixel offset once, at start, by Density.Value.
 */
using UnityEngine;

/// <summary>
/// 密度を反映するための class
/// </summary>
public class DensityGUITextBehaviour : MonoBehaviour
{
    void Start()
    {
        guiText.fontSize = (int)(guiText.fontSize * Density.Value);
        guiText.pixelOffset = new Vector2(guiText.pixelOffset.x * Density.Value, guiText.pixelOffset.y * Density.Value);
    }

    void Update()
    {
    }
}
