using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace Sylania.Unity
{
    /// <summary>
    /// Turns its object to face the same way as target (e.g. the camera), times m_FixedRot.
    /// GameApp.Update calls StaticUpdate once a frame for all enabled billboards; OnceUpdate stops
    /// that after one more pass, ContinueUpdate resumes it. An m_bOnce billboard turns only once.
    /// </summary>
    [CustomLuaClass]
    public class Billboard : MonoBehaviour
    {
        private static List<Billboard> ms_Billboards = new List<Billboard>();
        private static bool ms_bContinue = true;
        private static bool ms_bOncePending;

        public Transform target;
        public bool m_bOnce;
        public Quaternion m_FixedRot = Quaternion.identity;

        private bool _turned;

        public static void StaticUpdate()
        {
            if (!ms_bContinue && !ms_bOncePending)
                return;
            ms_bOncePending = false;
            for (int i = 0; i < ms_Billboards.Count; ++i)
            {
                Billboard billboard = ms_Billboards[i];
                if (!billboard.m_bOnce || !billboard._turned)
                    billboard.ForceUpdate();
            }
        }

        public static void OnceUpdate()
        {
            ms_bContinue = false;
            ms_bOncePending = true;
        }

        public static void ContinueUpdate()
        {
            ms_bContinue = true;
        }

        public void ForceUpdate()
        {
            if (target == null)
                return;
            transform.rotation = target.rotation * m_FixedRot;
            _turned = true;
        }

        void OnEnable()
        {
            _turned = false;
            ms_Billboards.Add(this);
        }

        void OnDisable()
        {
            ms_Billboards.Remove(this);
        }
    }
}
