using UnityEngine;


// This is an effect script that can be put onto a camera to make it render the scene with pixilation.

[ExecuteInEditMode]
public class PostProcessPixelate : PostProcessBase
{
    // The material that renders the pixelation.

    protected override Material GetRenderMaterial()
    {
        // The material must exist at this path under a Resources folder.
        return Resources.Load<Material>("Materials/Pixel-Pixelate");
    }
    void Update()
    {
        if(renderMaterial != null)
        {
            try
            { 
                // Only sets _Zoom when the shader has it; any exception here is ignored.
                if (renderMaterial.HasProperty("_Zoom"))
                {
                    renderMaterial.SetFloat("_Zoom", resolutioner.pixelScale);
                }
            }
            catch { }
        }

    }
}
