/*
 * Copies linearFogColor to the global fog color every frame, overwriting other writes.
 */
using UnityEngine;

// 相机雾效
public class Fog : MonoBehaviour
{
    public Color linearFogColor;

    private void Update()
    {
        RenderSettings.fogColor = linearFogColor;
    }
}
