/*
 * Deactivates its own game object on wake, so it never stays active.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace HexMap
{
    public class HexMapEditor : MonoBehaviour
    {
        void Awake()
        {
            // 编辑状态下不需要的进行唤醒
            gameObject.SetActive(false);
        }
    }
}
