/*
 * Adds extension methods to Unity's Transform, Component and GameObject. They read and set
 * positions, search the hierarchy by name or layer, create and parent children, and reset local
 * transforms. Others drive UI Text, Slider, Image and animation components, toggle activation
 * together with particles, and set layers. The position setters write local values, while the
 * getters and DistanceXZ read world positions. Every AttachTo overload parents and then runs
 * Reset, so CreateChild and CreateRectChild return a child with identity local transform. The
 * SetParent overloads skip Reset. Name lookups in FindAny and FindComponent go through
 * FindTransform.
 */
using UnityEngine;
using UGUI = UnityEngine.UI;
using SLua;
using Sylania.UI;
using Sylania.Assets;

namespace Sylania
{
    public static class TransformExtensions
    {
		#region Transform
		public static void GetPosition(this Transform transform, out float x, out float y, out float z)
		{
			Vector3 pos = transform.position;
			x = pos.x;
			y = pos.y;
			z = pos.z;
		}

		/// <summary>
		/// Reads the world position, while SetPositionXZ writes the local position; the two agree
		/// when the object has no parent or its parent has an identity transform.
		/// </summary>
		public static void GetPositionXZ(this Transform transform, out float x, out float z)
		{
			Vector3 pos = transform.position;
			x = pos.x;
			z = pos.z;
		}

		/// <summary>
		/// Sets local y to 0 as well, so any height is lost: SetPositionXZ(3, 4) on an object at
		/// local (3, 2, 4) moves it to (3, 0, 4).
		/// </summary>
		public static void SetPositionXZ(this GameObject gameObject, float x, float z)
		{
			gameObject.transform.localPosition = new Vector3(x, 0f, z);
		}

		public static void SetPositionXZ(this Transform transform, float x, float z)
		{
			transform.localPosition = new Vector3(x, 0f, z);
		}

		public static void SetPosition(this GameObject gameObject, float x, float y, float z)
		{
			gameObject.transform.localPosition = new Vector3(x, y, z);
		}

		public static void SetPosition(this Transform transform, float x, float y, float z)
		{
			transform.localPosition = new Vector3(x, y, z);
		}

		/// <summary>
		/// Replaces the whole local rotation, so any x or z tilt is discarded.
		/// </summary>
		public static void SetRotationY(this Transform transform, float y)
		{
			transform.localRotation = Quaternion.Euler(0, y, 0);
		}

		public static void SetRotationZ(this Transform transform, float z)
		{
			transform.localRotation = Quaternion.Euler(0, 0, z);
		}

		/// <summary>
		/// Measures in world space with height ignored: self at (0, 5, 0) and other at (3, 0, 4)
		/// give 5, not the full 3D distance of about 7.07.
		/// </summary>
		public static float DistanceXZ(this Transform self, Transform other)
		{
			Vector3 dist = self.position - other.position;
			dist.y = 0f;
			return dist.magnitude;
		}

		public static Transform FindTransform(this GameObject gameObject, string name)
		{
			return gameObject.transform.FindTransform(name);
		}

		/// <summary>
		/// Searches depth first in pre-order, testing each child's name and then its whole subtree
		/// before moving to the next sibling, and returns the first match or null. An empty name,
		/// or one matching the starting object, returns the starting transform itself.
		/// </summary>
		public static Transform FindTransform(this Component com, string name)
		{
			if (string.IsNullOrEmpty(name) || com.name == name)
			{
				return com.transform;
			}

			Transform node = com.transform;
			int n = node.childCount;
			for (int i = 0; i < n; i++)
			{
				Transform child = node.GetChild(i);
				if (child != null)
				{
					if (child.name == name)
					{
						return child;
					}
					else
					{
						Transform t = child.FindTransform(name);
						if (t != null)
						{
							return t;
						}
					}
				}
			}
			return null;
		}

		// nodes: "node0,node1,node2"
		public static Transform FindAny(this Component component, string nodesString)
		{
			Transform t = component.transform;
			if (t == null || string.IsNullOrEmpty(nodesString) || t.name == nodesString)
				return t;
			// Names are tried in list order and the first one that matches anywhere wins, so with
			// "a,b" a deep "a" beats a shallow "b". An empty segment, as in "a,,b", matches the
			// root itself once "a" fails.
			if (nodesString.Contains(","))
			{
				string[] nodes = nodesString.Split(',');
				for (int i = 0, n = nodes.Length; i < n; i++)
				{
					Transform o = t.FindTransform(nodes[i]);
					if (o != null)
						return o;
				}
				return null;
			}
			return t.FindTransform(nodesString);
		}

		/// <summary>
		/// Returns the empty holder child at once while the asset loads asynchronously through an
		/// AssetLoader placed on it. Only when the prototype is a GameObject is a copy instantiated
		/// under the holder, and onLoaded is then called with the holder rather than the copy. A
		/// callback exception is logged and does not propagate.
		/// </summary>
		public static GameObject CreateChildFromAsset(this GameObject self, string name, string assetPath, System.Action<GameObject> onLoaded)
		{
			GameObject equip_root = self.CreateChild(name);
			AssetLoader loader = equip_root.AddComponent<AssetLoader>();
			loader.LoadAsync(assetPath, (AssetLoader asset_loader) =>
			{
				var obj = asset_loader.prototype as GameObject;
				if (obj != null)
				{
					GameObject eq = UnityEngine.Object.Instantiate(obj);
					eq.AttachTo(equip_root.transform);
					try
					{
						if (onLoaded != null)
							onLoaded.Invoke(equip_root);
					}
					catch (System.Exception e)
					{
						Debug.LogError(e);
					}
				}
			});
			return equip_root;
		}

		// 创建在self下面
		public static Transform CreateChild(this Component self, string name)
		{
			Transform node = new GameObject(name).transform;
			node.AttachTo(self.transform);
			return node;
		}

		/// <summary>
		/// A null self leaves the new object at the scene root, still reset by AttachTo.
		/// </summary>
		public static GameObject CreateChild(this GameObject self, string name)
		{
			GameObject node = new GameObject(name);
			node.AttachTo(self != null?self.transform : null);
			return node;
		}

		public static Transform CreateRectChild(this Component self, string name)
		{
			Transform node = new GameObject(name).transform;
			// Adding RectTransform replaces the plain Transform, so node takes the new one.
			node = node.AddComponent<RectTransform>();
			node.AttachTo(self.transform);
			return node;
		}

		public static GameObject CreateRectChild(this GameObject self, string name)
		{
			GameObject node = new GameObject(name);
			node.AddComponent<RectTransform>();
			node.AttachTo(self != null?self.transform : null);
			return node;
		}

		public static void Reset(this Component component)
		{
			Reset(component.gameObject);
		}

		/// <summary>
		/// Zeroes local position and rotation and sets unit scale. A RectTransform is also
		/// stretched to fill its parent, with anchors spanning 0 to 1, zero offsets and a centred
		/// pivot.
		/// </summary>
		public static void Reset(this GameObject gameObject)
		{
			Transform trans = gameObject.transform;
			trans.localPosition = Vector3.zero;
			trans.localScale = Vector3.one;
			trans.localRotation = Quaternion.identity;
			RectTransform rT = trans as RectTransform;
			if (rT != null)
			{
				rT.anchorMax = Vector2.one;
				rT.anchorMin = Vector2.zero;
				rT.offsetMax = Vector2.zero;
				rT.offsetMin = Vector2.zero;
				rT.pivot = Vector2.one * 0.5f;
			}
		}

		public static void ScaleTo(this Component component, float uniScale)
		{
			component.transform.localScale = new Vector3(uniScale, uniScale, uniScale);
		}

		public static void ScaleTo(this GameObject gameObject, float uniScale)
		{
			gameObject.transform.localScale = new Vector3(uniScale, uniScale, uniScale);
		}

		/// <summary>
		/// Like the other setters here that use GetComponentInChildren, it changes only the first
		/// component found on the object or its children and does nothing when none is found.
		/// </summary>
		public static void SetText(this GameObject gameObject, int value)
		{
			var uiText = gameObject.GetComponentInChildren<UGUI.Text>();
			if (uiText != null)
			{
				uiText.text = StringUtils.GetDigitString(value);
			}
		}

		public static void SetStringText(this GameObject gameObject, string value)
		{
			var uiText = gameObject.GetComponentInChildren<UGUI.Text>();
			if (uiText != null)
			{
				uiText.text = value;
			}
		}

		public static void SetColor(this GameObject gameObject, Color c)
		{
			var uiText = gameObject.GetComponentInChildren<UGUI.Text>();
			if (uiText != null)
			{
				uiText.color = c;
			}
		}

		public static void SetTextFontSize(this GameObject gameObject, int fontSize)
		{
			var uiText = gameObject.GetComponentInChildren<UGUI.Text>();
			if (uiText != null)
			{
				uiText.fontSize = fontSize;
			}
		}

		public static void SetSliderValue(this GameObject gameObject, float value)
		{
			var slider = gameObject.GetComponentInChildren<UGUI.Slider>();
			if (slider != null)
			{
				slider.value = value;
			}
		}

		public static void Play(this GameObject gameObject, string stateName, int layer)
		{
			var animator = gameObject.GetComponentInChildren<Animator>();
			if (animator != null)
			{
				animator.Play(stateName, layer);
			}
		}

		/// <summary>
		/// The state name comes from ObjectCaches by index; when no string is stored there, nothing
		/// plays.
		/// </summary>
		public static void Play(this GameObject gameObject, int stateIndex, int layer)
		{
			var stateName = ObjectCaches.GetSharedObject<string>(stateIndex);
			if (stateName != null)
			{
				var animator = gameObject.GetComponentInChildren<Animator>();
				if (animator != null)
				{
					animator.Play(stateName, layer);
				}
			}
		}

		/// <summary>
		/// Cross-fades every Animation found in the children, not only the first, to the same
		/// shared state name.
		/// </summary>
		public static void PlayAnimations(this GameObject gameObject, int stateIndex, int layer)
		{
			var stateName = ObjectCaches.GetSharedObject<string>(stateIndex);
			if (stateName != null)
			{
				var animations = gameObject.GetComponentsInChildren<Animation>();
				for (int i = 0, n = animations.Length; i < n; i++)
				{
					animations[i].CrossFade(stateName);
				}
			}
		}

		/// <summary>
		/// Looks for an Image on this object only, not its children. True means the load was
		/// started; false means the path was null or no Image exists.
		/// </summary>
		public static bool SetSprite(this GameObject gameObject, string assetPath, System.Action callback)
		{
			if (assetPath != null)
			{
				var image = gameObject.GetComponent<UGUI.Image>();
				if (image != null)
				{
					SpriteHandle.Load(image, assetPath, callback);
					return true;
				}
			}
			return false;
		}

		public static bool SetSprite(this Component component, string assetPath, System.Action callback)
		{
			return SetSprite(component.gameObject, assetPath, callback);
		}

		public static bool SetSprite(this GameObject gameObject, string assetPath)
		{
			if (assetPath != null)
			{
				var image = gameObject.GetComponent<UGUI.Image>();
				if (image != null)
				{
					SpriteHandle.Load(image, assetPath, null);
					return true;
				}
			}
			return false;
		}

		public static bool SetSprite(this Component component, string assetPath)
		{
			return SetSprite(component.gameObject, assetPath, null);
		}

		/// <summary>
		/// 设置激活，内部包含对粒子的控制
		/// </summary>
		/// <param name="gameObject"></param>
		/// <param name="bActive"></param>
		/// <param name="bParticleSystems"></param>
		/// <returns>是否内部有启停粒子组件</returns>
		public static bool SetActiveEx(this GameObject gameObject, bool bActive, bool bParticleSystems)
		{
			// Unity's bool conversion treats a destroyed object as missing, just like a null one.
			if (!gameObject)
				return false;
			gameObject.SetActive(bActive);

			// Activation comes first, then the particles, inactive ones too, are started or stopped;
			// the return value tells only whether any ParticleSystem was found.
			if (bParticleSystems)
			{
				ParticleSystem[] allParticleSystems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
				int numParticles = allParticleSystems.Length;
				if (bActive)
				{
					for (int i = 0; i < numParticles; i++)
					{
						allParticleSystems[i].Play();
					}
				}
				else
				{
					for (int j = 0; j < numParticles; j++)
					{
						// StopEmittingAndClear also removes particles already alive, so nothing
						// lingers after deactivation.
						allParticleSystems[j].Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
					}
				}
				return numParticles != 0;
			}
			return false;
		}

		/// <summary>
		/// Walks up from this object itself through each parent and returns the first one on the
		/// given layer, or null once past the root.
		/// </summary>
		public static Transform FindTransformWithLayerInParents(this Component com, int layer)
		{
			if (com.IsLayer(layer))
			{
				return com.transform;
			}
			else
			{
				Transform parent = com.transform.parent;
				return parent != null ? parent.FindTransformWithLayerInParents(layer) : null;
			}
		}

		public static Transform GetParent(this Component com)
		{
			return com.transform.parent;
		}

		public static int GetLayer(this Component com)
		{
			return com.gameObject.layer;
		}

		public static bool IsLayer(this Component com, int layer)
		{
			return com.gameObject.layer == layer;
		}

		/// <summary>
		/// Recurses through every descendant, inactive ones included, since it walks childCount
		/// directly.
		/// </summary>
		public static void SetLayer(this GameObject gameObject, int layer)
		{
			gameObject.layer = layer;
			Transform node = gameObject.transform;
			for (int i = 0, n = node.childCount; i < n; i++)
			{
				node.GetChild(i).gameObject.SetLayer(layer);
			}
		}

		public static T AddComponent<T>(this Component self) where T : Component
		{
			return self.gameObject.AddComponent<T>();
		}

		public static Component AddComponent(this Component self, System.Type type)
		{
			return self.gameObject.AddComponent(type);
		}

		/// <summary>
		/// Following FindTransform, an empty childName or one equal to this object's name tests
		/// this object itself. A missing child or component gives null.
		/// </summary>
		public static Component FindComponent(this Component self, string childName, System.Type comType)
		{
			Transform child = self.FindTransform(childName);
			if (child != null)
			{
				return child.GetComponent(comType);
			}
			return null;
		}

		/// <summary>
		/// Only toggles Renderer.enabled on renderers found in active children, so the objects
		/// themselves stay active.
		/// </summary>
		public static void SetVisible(this GameObject gameObject, bool bVisible)
		{
			var renders = gameObject.GetComponentsInChildren<Renderer>();
			for (int i = 0, n = renders.Length; i < n; i++)
			{
				renders[i].enabled = bVisible;
			}
		}

		public static void SetVisible(this Component self, bool bVisible)
		{
			SetVisible(self.gameObject, bVisible);
		}

		public static void SetActive(this Component self, bool bActive)
		{
			if (self && self.gameObject)
				self.gameObject.SetActive(bActive);
		}

		/// <summary>
		/// Parents and then resets, so the child sits at the parent's origin with identity local
		/// transform and, for a RectTransform, fills the parent; a null parent moves it to the
		/// scene root.
		/// </summary>
		public static void AttachTo(this Component self, Component parent)
		{
			Transform self_transform = self.transform;
			self_transform.SetParent(parent != null ? parent.transform : null);
			Reset(self_transform);
		}

		public static void AttachTo(this Component self, GameObject parent)
		{
			Transform self_transform = self.transform;
			self_transform.SetParent(parent != null ? parent.transform : null);
			Reset(self_transform);
		}

		public static void AttachTo(this GameObject self, Component parent)
		{
			self.transform.AttachTo(parent != null ? parent.transform : null);
		}

		public static void AttachTo(this GameObject self, GameObject parent)
		{
			self.transform.AttachTo(parent != null ? parent.transform : null);
		}

		/// <summary>
		/// Unlike AttachTo, this does not call Reset, and Transform.SetParent keeps the world
		/// position, rotation and scale; a null or destroyed self is ignored.
		/// </summary>
		public static void SetParent(this GameObject self, Component parent)
		{
			if (self)
			{
				self.transform.SetParent(parent != null ? parent.transform : null);
			}
		}

		public static void SetParent(this GameObject self, GameObject parent)
		{
			if (self)
			{
				self.transform.SetParent(parent != null ? parent.transform : null);
			}
		}
		#endregion
    }
}
