// Stand-in for the Unity engine's UI.Graphic: its material, raycast target and canvas renderer, and its mesh, built
// through OnPopulateMesh at the canvas update after SetVerticesDirty; the mesh is kept in a VertexHelper, not drawn.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(CanvasRenderer))]
	public abstract partial class Graphic
	{
		static readonly List<Graphic> s_DirtyGraphics = new List<Graphic>();
		static readonly VertexHelper s_VertexHelper = new VertexHelper();
		Material m_Material;

		static Graphic()
		{
			Canvas.willRenderCanvases += RebuildDirtyGraphics;
		}

		public bool raycastTarget { get; set; } = true;

		public virtual Material defaultMaterial
		{
			get { return Canvas.GetDefaultCanvasMaterial(); }
		}

		public virtual Material material
		{
			get { return m_Material != null ? m_Material : defaultMaterial; }
			set { m_Material = value; }
		}

		public virtual Texture mainTexture
		{
			get { return Texture2D.whiteTexture; }
		}

		public CanvasRenderer canvasRenderer
		{
			get { return GetComponent<CanvasRenderer>(); }
		}

		public virtual void SetAllDirty()
		{
			SetVerticesDirty();
		}

		// Only an active graphic is queued; the mesh is built at the next canvas update.
		public virtual void SetVerticesDirty()
		{
			if (!isActiveAndEnabled)
				return;
			if (!s_DirtyGraphics.Contains(this))
				s_DirtyGraphics.Add(this);
		}

		protected virtual void UpdateGeometry()
		{
			s_VertexHelper.Clear();
			OnPopulateMesh(s_VertexHelper);
		}

		// One quad over the rect, in the graphic's colour.
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			Rect r = rectTransform.rect;
			Color32 color32 = color;
			vh.Clear();
			vh.AddVert(new Vector3(r.xMin, r.yMin), color32, new Vector2(0f, 0f));
			vh.AddVert(new Vector3(r.xMin, r.yMax), color32, new Vector2(0f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMax), color32, new Vector2(1f, 1f));
			vh.AddVert(new Vector3(r.xMax, r.yMin), color32, new Vector2(1f, 0f));
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}

		protected virtual void OnEnable()
		{
			SetAllDirty();
		}

		protected virtual void OnDisable()
		{
			s_DirtyGraphics.Remove(this);
		}

		static void RebuildDirtyGraphics()
		{
			Graphic[] dirty = s_DirtyGraphics.ToArray();
			s_DirtyGraphics.Clear();
			foreach (Graphic graphic in dirty)
			{
				if (graphic == null || !graphic.isActiveAndEnabled)
					continue;
				// As in the engine, a failing graphic is logged and the others still rebuild.
				try
				{
					graphic.UpdateGeometry();
				}
				catch (System.Exception e)
				{
					Debug.LogException(e, graphic);
				}
			}
		}
	}
}
