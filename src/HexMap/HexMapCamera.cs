/*
 * Moves a top-down map camera from keyboard axes, mouse or touch drags with release inertia, and
 * scripted glides to a transform or a point. The root transform pans, its first child (swivel)
 * pitches and that child's first child (stick) sets the distance, both driven by the zoom
 * fraction. Every pan goes through AdjustPosition, which converts screen pixels to world units,
 * clamps to the grid bounds and cancels any glide; LateUpdate reads input each frame, then
 * advances a pending glide.
 */
using Sylania;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace HexMap
{
    public class HexMapCamera : MonoBehaviour
    {
        const float resolution_x = 1920f;
        const float resolution_y = 1920f;

        Transform swivel, stick;

        // 可调节的最小/最大相机高度
        public float stickMinZoom, stickMaxZoom;
        // 可调节的最小/最大相机角度
        public float swivelMinZoom, swivelMaxZoom;
        // move speed at min/max height
        public float moveSpeedMinZoom, moveSpeedMaxZoom;
        // camera rotation speed
        public float rotationSpeed = 0;

        private float rotationAngle;
        /// <summary>
        /// Zoom fraction in [0, 1]; 0 selects the Min settings, 1 the Max.
        /// </summary>
        float zoom = 1f;
        Transform lookTarget;
        private Transform m_Transform;

        // delegates
        System.Action move_callback;

        /// <summary>
        /// Scales vertical pans; a swivelMaxZoom of 30 degrees gives 1 / sin 30° = 2, so a drag
        /// moves twice as far in z as in x.
        /// </summary>
        private float moveFactorZ;

        private bool inited = false;

        /// <summary>
        /// Pixels per second removed from the inertia delta.
        /// </summary>
        public float moveDecrease = 10f;
        Vector3 currVelocity = Vector3.zero;
        /// <summary>
        /// Vector3.zero means no point to glide to, so LookAtPos with the origin does not move the
        /// camera.
        /// </summary>
        Vector3 lookPos = Vector3.zero;
        /// <summary>
        /// Set by SetRange as cell offset coordinates and replaced by world positions on the first
        /// clamp.
        /// </summary>
        float min_x, max_x, min_z, max_z;
        public HexGrid grid;
        private Vector2 m_DeltaPos = Vector2.zero;
        /// <summary>
        /// Up to three recent per-frame drag deltas, blended on release to start inertia.
        /// </summary>
        Queue<Vector2> m_queDeltaPos = new Queue<Vector2>();

        //相机拖拽
        private Vector2 m_FirstTouchPos;
        private Vector2 m_LastTouchPos;
        private bool m_bIsDraging = false;
        private float m_fDragThreshold = 5f;

        // UI 响应
        private bool _is_first_click_ui;

        #region Unity callback
        void Awake()
        {
            swivel = transform.GetChild(0);
            stick = swivel.GetChild(0);
            // Applies zoom 1, so the camera starts at stickMaxZoom distance and swivelMaxZoom
            // pitch; swivel and stick must be found first.
            AdjustZoom(0f);
            m_Transform = transform;

            // Calculate limit move speed
            moveFactorZ = 1f / Mathf.Sin(swivelMaxZoom * Mathf.Deg2Rad);
        }

        /// <summary>
        /// Follows t until another look or a pan replaces it; the callback fires once the camera is
        /// within 5 units of t on the ground plane.
        /// </summary>
        public void LookAt(Transform t, System.Action callback)
        {
            lookPos = Vector3.zero;
            lookTarget = t;
            move_callback = callback;
        }

        public void LookAtPos(Vector3 pos, System.Action callback)
        {
            lookTarget = null;
            lookPos = pos;
            move_callback = callback;
        }

        void LateUpdate()
        {
            float zoomDelta = Input.GetAxis("Mouse ScrollWheel");
            if (zoomDelta != 0f)
            {
            }
            float rotationDelta = Input.GetAxis("Rotation");
            if (rotationDelta != 0f)
            {
            }
            float xDelta = Input.GetAxis("Horizontal");
            float zDelta = Input.GetAxis("Vertical");
            if (xDelta != 0f || zDelta != 0f)
            {
                AdjustPosition(xDelta * 200f, zDelta * 200f);
            }

            // Mouse and touch drags are handled only while the app instance exists.
            if (Sylania.App.GetInstance() != null)
            {
                TouchOpUpdate();
            }

            // has target to look at
            if (lookTarget)
            {
                // transform  target position relative to our position
                var moveTarget = lookTarget.position;
                moveTarget.y = 0;

                // use this distance as a cool smooth reference
                m_Transform.position = Vector3.SmoothDamp(m_Transform.position, moveTarget, ref currVelocity, 0.2f);

                // The target stays set after the callback, so the camera keeps following it.
                if (Vector3.Distance(m_Transform.position, moveTarget) < 5.0f)
                {
                    // trigger the completed delegate (used for updating minimap indicator)
                    if (null != move_callback)
                    {
                        move_callback();
                    }
                    move_callback = null;
                }
            }

            // has a location look to
            if (lookPos != Vector3.zero)
            {
                // Shares currVelocity with target following; LookAt and LookAtPos each clear the
                // other, so only one glide runs.
                m_Transform.position = Vector3.SmoothDamp(m_Transform.position, lookPos, ref currVelocity, 0.3f);
                if (Vector3.Distance(m_Transform.position, lookPos) < 5.0f)
                {
                    // trigger the completed delegate (used for updating minimap indicator)
                    if (null != move_callback)
                    {
                        move_callback();
                    }
                    move_callback = null;
                }
            }
        }

        /// <summary>
        /// 惯性滑动
        /// </summary>
        void InertiaMove()
        {
            // Pans by the stored delta and shortens it by moveDecrease * deltaTime each frame,
            // stopping at 1 pixel or less. With moveDecrease 10 at 60 fps a 20-pixel delta loses
            // about 0.17 per frame and stops after roughly 114 frames.
            if (m_DeltaPos != Vector2.zero)
            {
                AdjustPosition(-m_DeltaPos.x, -m_DeltaPos.y);

                float d = m_DeltaPos.magnitude;
                if (d <= (Time.deltaTime * moveDecrease) || d <= 1)
                {
                    m_DeltaPos = Vector2.zero;
                }
                else
                {
                    Vector2 dir = m_DeltaPos.normalized;
                    m_DeltaPos -= dir * Time.deltaTime * moveDecrease;
                }
            }
        }

        void TouchOpUpdate()
        {
            // A press that starts over UI blocks the whole gesture until the next press.
            if (Input.GetMouseButtonDown(0))
            {
                // 点击开始，鼠标对应UI，则触发UI
                _is_first_click_ui = false;
                var input_pos = Input.mousePosition;
                if (RTSHelper.IsPointerOverUI((int)input_pos.x, (int)input_pos.y))
                {
                    _is_first_click_ui = true;
                }
            }

            if (_is_first_click_ui)
                return;

            var touchPos = GetTouchPos();
            // No touch or a multi-touch ends the drag; a position of exactly (0, 0) also counts as
            // no touch.
            if (touchPos == Vector2.zero || Input.touchCount > 1)
            {             
                if (m_bIsDraging && m_queDeltaPos.Count > 0)
                {
                    m_DeltaPos = Vector2.zero;
                    while (m_queDeltaPos.Count > 0)
                    {
                        float ratio = 0;
                        // Weights depend on how many deltas remain, so of three the oldest gets
                        // 0.1667, the next 0.333, the newest 0.5: deltas (6, 0), (9, 0), (12, 0)
                        // give about (10, 0).
                        if (m_queDeltaPos.Count == 3)
                        {
                            ratio = 0.1667f;
                        }
                        else if (m_queDeltaPos.Count == 2)
                        {
                            ratio = 0.333f;
                        }
                        else if (m_queDeltaPos.Count == 1)
                        {
                            ratio = 0.5f;
                        }
                        var delta = m_queDeltaPos.Dequeue() * ratio;
                        m_DeltaPos += delta;
                    }
                    m_queDeltaPos.Clear();
                }

                InertiaMove();

                // A zero start marks the next touch as a fresh press.
                m_FirstTouchPos = Vector2.zero;
                m_bIsDraging = false;
                return;
            }

            // Frames over UI leave m_LastTouchPos unchanged, so the next delta covers the skipped
            // movement.
            if (RTSHelper.IsPointerOverUI((int)touchPos.x, (int)touchPos.y))
                return;

            // The first frame of a press only records positions.
            if (m_FirstTouchPos == Vector2.zero)
            {
                m_FirstTouchPos = touchPos;
                m_LastTouchPos = touchPos;
                return;
            }

            var touchDelta = touchPos - m_LastTouchPos;
            m_DeltaPos = touchDelta;

            m_queDeltaPos.Enqueue(m_DeltaPos);
            if (m_queDeltaPos.Count > 3)
            {
                m_queDeltaPos.Dequeue();
            }

            if (false == m_bIsDraging)
            {
                if (ShouldBeginDrag(touchPos))
                {
                    m_bIsDraging = true;
                }
            }

            if (m_bIsDraging)
            {
                // Negated so the map follows the finger.
                AdjustPosition(-touchDelta.x, -touchDelta.y);
            }
            else
            {
                // Below the threshold nothing is kept for inertia, so releasing a tap leaves the
                // map where it is.
                m_DeltaPos = Vector2.zero;
            }

            m_LastTouchPos = touchPos;
        }

        private Vector2 GetTouchPos()
        {
            if (Input.GetMouseButton(0))
            {
                return Input.mousePosition;
            }
            if (Input.touchCount > 0)
            {
                return Input.GetTouch(0).position;
            }

            return Vector2.zero;
        }

        private bool ShouldBeginDrag(Vector2 touchPos)
        {
            var dif = touchPos - m_FirstTouchPos;
            // Squared lengths: the default threshold of 5 means more than 25.
            if (dif.sqrMagnitude > m_fDragThreshold * m_fDragThreshold)
            {
                return true;
            }

            return false;
        }

        void AdjustRotation(float delta)
        {
            rotationAngle -= delta * rotationSpeed * Time.deltaTime;
            // Wraps once into [0, 360): 2 minus a step of 5 becomes 357.
            if (rotationAngle < 0f)
            {
                rotationAngle += 360f;
            }
            else if (rotationAngle >= 360f)
            {
                rotationAngle -= 360f;
            }
            transform.localRotation = Quaternion.Euler(0f, rotationAngle, 0f);

        }

        void AdjustPosition(float xDelta, float zDelta)
        {
            var src = ReCalculateDelataPos(new Vector2(xDelta, zDelta));
            xDelta = src.x;
            zDelta = src.y;

            //convert actual pixels moved in screen space to pixels moved in pixel prfect camera
            float pixelMovedX = xDelta * (Camera.main.orthographicSize * 2.0f / Screen.height);
            // Pixels become world units through twice the orthographic size over the screen height
            // (size 540 on a 1080-pixel screen gives 1); z is also scaled by moveFactorZ.
            float pixelMovedZ = zDelta * (Camera.main.orthographicSize * 2.0f / Screen.height) * (moveFactorZ);

            Vector3 position = transform.localPosition;

            position += new Vector3(pixelMovedX, 0, pixelMovedZ);
            transform.localPosition = ClampPosition(position);

            // Any manual pan cancels a glide in progress.
            if (lookTarget)
            {
                lookTarget = null;
            }
            if (lookPos != Vector3.zero)
            {
                lookPos = Vector3.zero;
            }
        }

        Vector2 ReCalculateDelataPos(Vector2 v)
        {
            return v;
        }

        public void SetMoveSpeed(float min, float max)
        {
            moveSpeedMinZoom = min;
            moveSpeedMaxZoom = max;
        }

        Vector3 ClampPosition(Vector3 position)
        {
            if (Sylania.App.GetInstance() == null) { return position; }
            // The conversion runs only once, so SetRange must come before the first clamped move.
            if (!inited)
            {
                // X, Z range of position x
                inited = true;
                var  min = grid.GetCellPosition((int)this.min_x, (int)this.min_z);
                var max = grid.GetCellPosition((int)this.max_x, (int)this.max_z);
                this.min_x = min.x;
                this.min_z = min.z;
                this.max_x = max.x;
                this.max_z = max.z;
            }
            position.x = Mathf.Clamp(position.x, this.min_x, this.max_x);
            position.z = Mathf.Clamp(position.z, this.min_z, this.max_z);

            return position;
        }

        private void AdjustZoom(float delta)
        {
            zoom = Mathf.Clamp01(zoom + delta);

            float distance = Mathf.Lerp(stickMinZoom, stickMaxZoom, zoom);
            stick.localPosition = new Vector3(0f, 0f, distance);

            float angle = Mathf.Lerp(swivelMinZoom, swivelMaxZoom, zoom);
            swivel.localRotation = Quaternion.Euler(angle, 0f, 0f);
        }

        /// <summary>
        /// Takes cell offset coordinates, which ClampPosition converts to world positions on first
        /// use.
        /// </summary>
        public void SetRange(float min_x, float max_x, float min_z, float max_z)
        {
            this.min_x = min_x;
            this.min_z = min_z;
            this.max_x = max_x;
            this.max_z = max_z;
        }

        #endregion
    }
}
