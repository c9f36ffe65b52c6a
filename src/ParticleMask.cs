/*
 * Gives each Graphic under a panel its own material copy, then writes the mask's rectangle into
 * clip shader properties. It also offsets each child Renderer's sorting order by the panel Canvas
 * order.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParticleMask : MonoBehaviour {
    public static void SetClip(RectTransform panel, RectTransform mask) {
		int panelRenderQ = panel.GetComponent<Canvas>().sortingOrder;

		Graphic[] panelMaskables = panel.GetComponentsInChildren<Graphic>();
		foreach(Graphic maskable in panelMaskables) { 
			maskable.material = new Material(maskable.material);
			// _ClipRect holds min x, min y, max x and max y, so a center of (100, 50) with size 40
			// by 20 gives (80, 40, 120, 60).
			maskable.material.SetVector("_ClipRect", new Vector4(mask.CenterX() - mask.Width() * 0.5f, mask.CenterY() - mask.Height() * 0.5f, mask.CenterX() + mask.Width() * 0.5f, mask.CenterY() + mask.Height() * 0.5f));
            maskable.material.SetFloat("_ClipCx", mask.CenterX());
            maskable.material.SetFloat("_ClipCy", mask.CenterY());
            maskable.material.SetFloat("_ClipW",  mask.Width());
            maskable.material.SetFloat("_ClipH",  mask.Height());
			
			Renderer maskRenderer = maskable.GetComponent<Renderer>();
			// Each call adds the panel order again; for example, panel 10 and renderer 2 give 12.
			if(maskRenderer != null)
				maskRenderer.sortingOrder = panelRenderQ + maskRenderer.sortingOrder;
		}
	}
}
