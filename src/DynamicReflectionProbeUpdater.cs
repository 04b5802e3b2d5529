/*
 * Gathers at startup every material on this object's renderers (including children) that has a
 * "_Cube" property. Each frame, it copies the texture of the first reflection probe reported for a
 * separate reference renderer into those materials.
 */
using System.Collections.Generic;
using System.Linq;
using Rendering = UnityEngine.Rendering;
using UnityEngine;

public class DynamicReflectionProbeUpdater : MonoBehaviour {

    public Renderer referenceRenderer;

    private Material[] materialsToUpdate;
    private int cubeId;

    void Start() {
        List<Material> materials = new List<Material>();

        // The ID is looked up once so that the checks here and the per-frame SetTexture calls skip
        // string lookups.
        cubeId = Shader.PropertyToID("_Cube");

        Renderer[] rends = GetComponentsInChildren<Renderer>();
        foreach (Renderer rend in rends) {
            foreach (Material mat in rend.materials) {
                if (mat != null && mat.HasProperty(cubeId))
                    materials.Add(mat);
            }
        }

        materialsToUpdate = materials.ToArray();

        Debug.Log("DynamicReflectionProbeUpdater: updating " + materials.Count + " materials");
    }

    // Update is called once per frame
    void Update() {
        // If no reference renderer is set or nothing matched, materials keep whatever texture they
        // last had.
        if (referenceRenderer != null && materialsToUpdate.Length > 0) {
            List<Rendering.ReflectionProbeBlendInfo> blendInfo = new List<Rendering.ReflectionProbeBlendInfo>();
            referenceRenderer.GetClosestReflectionProbes(blendInfo);

            // Only the first blend entry is used; its weight and any other probes are ignored.
            if (blendInfo.Count > 0) {
                foreach (Material mat in materialsToUpdate)
                    mat.SetTexture(cubeId, blendInfo[0].probe.texture);
            }
        }
    }

}
