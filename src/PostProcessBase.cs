using UnityEngine;

/// <summary>
/// A camera effect: draws the camera's image through the material that the subclass gives.
/// </summary>
public abstract class PostProcessBase : MonoBehaviour
{
    protected Material renderMaterial;
    protected Resolutioner resolutioner;

    protected abstract Material GetRenderMaterial();

    void Awake()
    {
        renderMaterial = GetRenderMaterial();
        resolutioner = GetComponent<Resolutioner>();
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination, renderMaterial);
    }
}
