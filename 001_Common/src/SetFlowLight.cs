/*
 * Animates a flowing-light texture on this Image's material. The offset starts at -0.1 and moves
 * 0.5 per second, with _Power 3 until x passes -1.1 (about 2 s) and 0 until x passes -3 (about 3.8
 * s more), then the cycle restarts.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetFlowLight : MonoBehaviour {

    Material material;
    float x = -0.1f;
	// Use this for initialization
	void Start () {
        material = GetComponent<Image>().material;
        material.SetFloat("_Power", 3f);
	}
	
	// Update is called once per frame
	void Update () {
        x -= Time.deltaTime * 0.5f;
        material.SetTextureOffset("_FlowlightTex", new Vector2(x, 0));

        if (x < -3f)
        {
            material.SetFloat("_Power", 3f);
            x = -0.1f;
            material.SetTextureOffset("_FlowlightTex", new Vector2(x, 0));
        }
        else if (x < -1.1)
            material.SetFloat("_Power", 0f);
    }
}
