/*
 * Highlights a tile. Awake caches the renderer's shared material, SetSelectColor tints a
 * per-renderer material copy with Select (RGB 178, 112, 28), and RecoverMaterial puts the cached
 * shared material back.
 */
using UnityEngine;

public class MahjongShaderManager : MonoBehaviour
{
    public static Color Select = new Color(178.0f / 255, 112.0f / 255, 28.0f / 255, 1);
    Material originalMaterial;
    public void Awake()
    {
        originalMaterial = gameObject.GetComponent<MeshRenderer>().sharedMaterial;
    }
    public void SetSelectColor()
    {
        gameObject.GetComponent<MeshRenderer>().material.color = Select;
    }

    public void RecoverMaterial()
    {
        gameObject.GetComponent<MeshRenderer>().sharedMaterial = originalMaterial;
    }
}
