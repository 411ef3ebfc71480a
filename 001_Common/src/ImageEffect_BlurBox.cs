/*
 * Produces a one-shot blurred screenshot. GetBlurImage stores a RawImage and a callback and
 * re-enables the component. The next OnRenderImage shrinks the frame to an eighth, blurs it with
 * two four-tap passes, gives the result to the RawImage, fires the callback once and disables
 * itself. The material is built lazily from BlurBoxShader and destroyed in OnDisable, so each
 * capture builds it again.
 */
using UnityEngine;
using System;
 
[ExecuteInEditMode]
[AddComponentMenu("NortaDex/ImageEffect/Blurbox")]
public class ImageEffect_BlurBox : MonoBehaviour {

private System.Action finishedEvent;
private UnityEngine.UI.RawImage rawImage;
public Shader BlurBoxShader ;
Material BlurBoxMaterial = null;
[UnityEngine.Range(0f, 1f)]
public float BlurSize=0.5f;
 
    Material material
    {
        get
        {
            if (BlurBoxMaterial == null)
            {
                BlurBoxMaterial = new Material(BlurBoxShader);
                BlurBoxMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return BlurBoxMaterial;
        }
    }
    void Start()
    {
        // The shader is always looked up by name here, replacing any shader set in the inspector;
        // the component turns itself off if image effects or the shader are unsupported.
        BlurBoxShader = Shader.Find("NortaDex/ImageEffect/Unlit/BlurBox");
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
           
            return;
        }
        if (!BlurBoxShader || !BlurBoxShader.isSupported)
        {
            enabled = false;
        }
    }

    public void FourTapCone(RenderTexture source, RenderTexture dest, int iteration)
    {
        // The tap offset grows with each pass: BlurSize 0.5 gives 0.5 on pass 0 and 1.0 on pass 1,
        // which widens the blur.
        float off = BlurSize * iteration + 0.5f;
        Graphics.BlitMultiTap(source, dest, material,
            new Vector2(-off, -off),
            new Vector2(-off, off),
            new Vector2(off, off),
            new Vector2(off, -off)
            );
    }
    void DownSample4x(RenderTexture source, RenderTexture dest)
    {
        float off = 1.0f;
        Graphics.BlitMultiTap(source, dest, material,
            new Vector2(off, off),
            new Vector2(-off, off),
            new Vector2(off, off),
            new Vector2(off, -off)
            );
    }
    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
    {
        if (rawImage != null)
        {
            if (BlurSize != 0 && BlurBoxShader != null)
            {
                const int nDSCount = 8;
                // E.g. a 1920×1080 source gives 240×135 targets. Each pass renders into a new
                // temporary texture and releases the previous one. The last texture is kept
                // because the RawImage shows it.
                int nRTdW = sourceTexture.width / nDSCount;
                int nRTdH = sourceTexture.height / nDSCount;
                RenderTexture tRTt = RenderTexture.GetTemporary(nRTdW, nRTdH, 0);
                DownSample4x(sourceTexture, tRTt);
                for (int i = 0; i < 2; i++)
                {
                    RenderTexture tRTs = RenderTexture.GetTemporary(nRTdW, nRTdH, 0);
                    FourTapCone(tRTt, tRTs, i);
                    RenderTexture.ReleaseTemporary(tRTt);
                    tRTt = tRTs;
                }
                rawImage.texture = tRTt;
                if (finishedEvent != null)
                {
                    finishedEvent();
                    finishedEvent = null;
                }
                enabled = false;
            }
            else
            {
                Graphics.Blit(sourceTexture, destTexture);
            }
        }
 
    }

    public void GetBlurImage (UnityEngine.UI.RawImage _rawImage, System.Action finish)
    {
        if (enabled)
        {
            enabled = false;
        }
        rawImage= _rawImage;
        finishedEvent = finish;
        enabled = true;
    }
    void Update()
    {
    }

    public void OnDisable()
    {
        if (BlurBoxMaterial)
        {
            DestroyImmediate(BlurBoxMaterial);
        }
    }

}
