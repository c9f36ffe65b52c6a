/*
 * Keeps a level's camera, fog-of-war, shadow and terrain references, exposed to Lua through SLua,
 * and moves background soldier squads in battle scenes. Soldiers join groups of up to five by
 * group id. One BeginSoldierRandomMove call sets up every group, and LateUpdate then advances each
 * group every frame, switching between random pauses and biased random walks until SoldierEscape
 * sends a team running. Camera helpers forward to battleCamera, and MoveCameraPos and
 * MoveCameraOriginalPos work as a pair: the first saves the position and size that the second
 * returns to. Two static fields point at the live component, instance following enable/disable and
 * m_Instance following Awake/OnDestroy.
 */
using Sylania;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SLua.CustomLuaClass]
public class LevelManager : MonoBehaviour
{
	public Camera           mainCamera = null;
	public LevelCamera     levelCamera = null;
    public Camera             FPSCamera = null;
    public ShadowProjector shadowProjector = null;
    public Transform       levelTankRoot = null;
    public Transform      battleTankRoot = null;
    public Transform    battleSoldierRoot = null;
    public Transform              terrain = null;
    public FogOfWar             fogOfWar = null;
    public BattleCamera     battleCamera = null;
	public bool            isBattleLevel = false;

    /// <summary>
    /// Renderers whose shared materials SetTerrainDark recolours; while this is null,
    /// SetTerrainDark does nothing.
    /// </summary>
    private List<Renderer> m_arrRenderer = null;

    public Transform cameraRootTrans = null;

    public PathPointManager m_PathPointManager = null;

    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so it is null while the component is disabled even
    /// though the object still exists.
    /// </summary>
    public static LevelManager instance = null;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so unlike instance it stays set while the component
    /// is disabled.
    /// </summary>
    public static LevelManager m_Instance = null;

    public List<GameObject> levelObjects = new List<GameObject>();

    /// <summary>
    /// Per-material colours that SetTerrainDark restores when leaving the dark state.
    /// </summary>
    private Dictionary<Material, Color> m_dictMaterialColor = new Dictionary<Material, Color>();
    /// <summary>
    /// 战斗背景的兵团移动
    /// </summary>
    private Dictionary<int, SoldierGroup> m_dictSoldierGroup = new Dictionary<int, SoldierGroup>();

    /// <summary>
    /// A squad of up to five soldiers that share one movement state: a timer flips it between a
    /// stopped phase and a moving phase, and each phase lasts a random length.
    /// </summary>
    private class SoldierGroup
    {
        /// <summary>
        /// Taken from the first soldier added; it chooses which fixed drift vector the group uses
        /// and which SoldierEscape calls affect it.
        /// </summary>
        public int                             iTeam = 0;  //  未知阵营
        private int                         iGroupID = 0;
        private Soldier[]                 arrSoldiers = null;
        private int                             iNums = 0;

        private float                m_fMoveIntervalMin;
        private float                m_fMoveIntervalMax;
        private float                    m_fMoveStopMin;
        private float                    m_fMoveStopMax;
        private float                        m_fSpeedMin;
        private float                        m_fSpeedMax;
        private Vector3                   m_FixedMove;

        private bool                            bIsMove = false;
        private float                         fElapsed = 0.0f;
        /// <summary>
        /// Length of the current phase in seconds; Update flips the phase once fElapsed passes it.
        /// </summary>
        private float                      fRandElapsed = 0.0f;

        private Vector3                         direction;
        private float                                fSpeed;

        private bool                          bIsEscape = false;

        public SoldierGroup(int iGroupID, int iTeam)
        {
            this.iTeam = iTeam;
            this.iGroupID = iGroupID;
            // Fixed capacity of five; AddSoldier rejects anything beyond it.
            arrSoldiers = new Soldier[5];
            bIsEscape = false;
        }

        public void AddSoldier(Soldier s)
        {
            // A sixth soldier is logged and dropped, not added.
            if(iNums >= arrSoldiers.Length)
            {
                Debug.LogError("士兵数量不能大于 5!!");
                return;
            }

            arrSoldiers[iNums] = s;
            ++iNums;
        }

        /// <summary>
        /// Must run before Update or Escape do anything useful, because it supplies the timing
        /// ranges, speeds and drift vector that both read.
        /// </summary>
        public void BeginRandomMove(float fIntervalMin, float fIntervalMax, float fStopMin, float fStopMax,
            float fSpeedMin, float fSpeedMax, Vector3 fixedMoveT0, Vector3 fixedMoveT1)
        {
            bIsMove = false;

            m_fMoveIntervalMin  = fIntervalMin;
            m_fMoveIntervalMax  = fIntervalMax;
            m_fMoveStopMin      = fStopMin;
            m_fMoveStopMax      = fStopMax;
            m_fSpeedMin         = fSpeedMin;
            m_fSpeedMax         = fSpeedMax;

            // Team 0 drifts along fixedMoveT0 and every other team value along fixedMoveT1.
            if (iTeam == 0) m_FixedMove = fixedMoveT0;
            else m_FixedMove = fixedMoveT1;

            fElapsed = 0;
            // The group starts in the stopped phase, for a random time between fStopMin and
            // fStopMax.
            fRandElapsed = UnityEngine.Random.Range(m_fMoveStopMin, m_fMoveStopMax);

        }

        public void Escape()
        {
            bIsEscape = true;
            fElapsed = 0.0f;
            // A 999-second phase keeps the group fleeing without Update flipping it back to a
            // pause.
            fRandElapsed = 999.0f;
            bIsMove = true;
            // Flees against the drift vector, so the squad runs back the way it was heading.
            direction = -m_FixedMove;
            direction.Normalize();
            // Far faster than normal walking: with speeds 1..3 and a roll of 2, the speed is
            // (2*2+3)*2 = 14.
            fSpeed = (UnityEngine.Random.Range(m_fSpeedMin, m_fSpeedMax) * 2.0f + m_fSpeedMax) * 2.0f;
        }

        public void Update(float dt)
        {
           

            fElapsed += dt;
            if(fElapsed > fRandElapsed)
            {
                // Each time the phase timer expires, the group switches between moving and stopped
                // and picks a new phase length.
                bIsMove = !bIsMove;
                fElapsed = 0.0f;

                if(bIsMove)
                {
                   


                    // Random x and z in [-1,1] plus the fixed drift, then normalized. With drift
                    // (2,0,0) and a roll of (-1,0.5), the direction is (1,0,0.5) normalized, so
                    // the drift keeps the squad heading mostly one way.
                    direction.x = UnityEngine.Random.Range(-1.0f, 1.0f);
                    direction.z = UnityEngine.Random.Range(-1.0f, 1.0f);
                    direction += m_FixedMove;
                    direction.Normalize();

                    fRandElapsed = UnityEngine.Random.Range(m_fMoveIntervalMin, m_fMoveIntervalMax);
                    fSpeed = UnityEngine.Random.Range(m_fSpeedMin, m_fSpeedMax);

                    for (int iIndex = 0; iIndex < iNums; ++iIndex)
                    {
                        Soldier s = arrSoldiers[iIndex];
                        if (s && s.IsAlive())
                        {
                            // Each living soldier gets its own 0.5..1.5 speed factor for this move
                            // phase, so the squad spreads out instead of moving in lockstep.
                            s.m_fMoveFactor = UnityEngine.Random.Range(0.5f, 1.5f);
                        }
                    }
                }
                else
                {
                    fRandElapsed = UnityEngine.Random.Range(m_fMoveStopMin, m_fMoveStopMax);
                }

                

            }else if(bIsMove)
            {
                // Soldiers move only on frames between phase flips; on a frame that flips the
                // phase, nobody moves.
                for (int iIndex = 0; iIndex < iNums; ++iIndex)
                {
                    Soldier s = arrSoldiers[iIndex];
                    // Destroyed or dead soldiers stay in the array and are skipped here.
                    if (s && s.IsAlive())
                    {
                        s.m_Transform.position += direction * fSpeed * dt * s.m_fMoveFactor;
                    }
                }
            }


        }
    }

    private void OnEnable()
    {
        instance = this;
    }

    private void OnDisable()
    {
        instance = null;
    }

    public void BeginSoldierRandomMove(float fIntervalMin, float fIntervalMax, float fStopMin, float fStopMax,
            float fSpeedMin, float fSpeedMax, Vector3 fixedMoveT0, Vector3 fixedMoveT1)
    {
        // Every registered group gets the same parameters; each draws its own first pause length.
        foreach (var it in m_dictSoldierGroup)
        {
            it.Value.BeginRandomMove(fIntervalMin, fIntervalMax, fStopMin, fStopMax,
                                     fSpeedMin, fSpeedMax,   fixedMoveT0, fixedMoveT1);
        }
    }

    public void SoldierEscape(int iTeam)
    {
        foreach(var it in m_dictSoldierGroup)
        {
            // Only groups whose team matches flee; the others keep their random walk.
            if(it.Value.iTeam == iTeam)
            {
                it.Value.Escape();
            }
        }
    }

    public void AddSoldier(Soldier soldier, int iGroupID)
    {
        if(!soldier)
        {
            Debug.LogError("Soldier is null!!");
            return;
        }

        SoldierGroup g = null;
        // The first soldier added under a group id creates the group and fixes its team; later
        // soldiers keep that team whatever their own m_Team is.
        if(!m_dictSoldierGroup.TryGetValue( iGroupID, out g))
        {
            g = new SoldierGroup(iGroupID, soldier.m_Team);
            m_dictSoldierGroup[iGroupID] = g;
        }
        g.AddSoldier(soldier);
    }


    private void Awake()
    {
        m_Instance = this;
    }

    public void OnDestroy()
    {
        m_Instance = null;
    }

    private void Start()
    {

    }

    private bool bInBattle = false;

    float animator_life = 0;

    private void LateUpdate()
    {
        // Counts down with unscaled time, so the camera animation timeout still runs while
        // Time.timeScale is zero.
        if (animator_life > 0) { 
            animator_life -= Time.unscaledDeltaTime;
        
            if(animator_life <= 0)
            {
                // Turns the animator off once the clip PlayCameraAnimation timed has had time to
                // finish.
                battleCamera.animator.enabled = false;
            }
        }

        if (m_dictSoldierGroup.Count > 0 )
        {
            foreach (var it in m_dictSoldierGroup)
            {
                 // Soldier groups use scaled time, so they freeze when the game is paused.
                 it.Value.Update(Time.deltaTime);
            }
        }
    }

    public void SetTerrainDark(bool bDark)
    {
        if (m_arrRenderer == null) return;
        foreach(var it in m_arrRenderer)
        {
            if(it)
            {
                if(it.sharedMaterials != null)
                {
                    for (int iIndex = 0; iIndex < it.sharedMaterials.Length; ++iIndex)
                    {
                        if(it.sharedMaterials[iIndex] != null)
                        {
                            if(it.sharedMaterials[iIndex].HasProperty("_Color"))
                            {
                                if(bDark)
                                {
                                    // Changing a shared material recolours every renderer that
                                    // uses it, not just this one.
                                    it.sharedMaterials[iIndex].color = new Color(0.1f, 0.1f, 0.1f);
                                }else
                                {
                                    Color c = Color.white;
                                    // Restores the colour saved for this material in
                                    // m_dictMaterialColor.
                                    m_dictMaterialColor.TryGetValue(it.sharedMaterials[iIndex], out c);
                                    it.sharedMaterials[iIndex].color = c;
                                }

                            }
                        }
                    }
                }
            }
        }
    }

    public void SetFogOfWarTransform(Transform t, float fViewDist)
    {
        if (fogOfWar)
        {
            fogOfWar.SetPlayer(t, fViewDist);
        }
    }

    public int[] SerializeFog()
    {
        if (fogOfWar)
        {
            return fogOfWar.SerializeFog();
        }

        // Without fog of war, callers get a one-element array instead of null.
        return new int[1];
    }

    public void DeserializeFog(int[] fogData)
    {
        if(fogOfWar)
        {
            fogOfWar.DeserializeFog(fogData);
        }
    }

    public void ClearFog()
    {
        if (fogOfWar)
        {
            fogOfWar.Clear();
        }
    }

    public void PlayCameraAnimation(string strAnim)
    {
        if(battleCamera)
        {
            battleCamera.PlayAnimation(strAnim);
            for (int j = 0;  j< battleCamera.animator.runtimeAnimatorController.animationClips.Length ; j++)
            {
                // Finds the clip with the same name among the controller's clips. A 2-second clip
                // sets a 2.05-second timeout, after which LateUpdate disables the animator; if no
                // clip matches, the previous timeout is left as it was.
                if (battleCamera.animator.runtimeAnimatorController.animationClips[j].name == strAnim)
                {
                    animator_life = battleCamera.animator.runtimeAnimatorController.animationClips[j].length + 0.05f;
                    break;
                }
            }
        }




    }
    public void PlayCameraFov(float fov)
    {
        if (battleCamera)
        {
            battleCamera.PlayCameraFov(fov);
        }
    }



    public void Shake(float time, float extent)
    {
        if (battleCamera)
        {
            battleCamera.Shake(time, extent);
        }
    }

    public void CameraFocusTo(Transform target, float factor = 1.0f)
    {
        if (battleCamera)
        {
            battleCamera.CameraFocusTo(target, factor);
        }
    }

    public void ResetBattleCamera()
    {
        if(battleCamera)
        {
            battleCamera.Reset();
        }
    }

    public GameObject FindGameObject(string strName)
    {
        GameObject go = null;
        // Returns the first entry with the given name, skipping null or destroyed entries; returns
        // null when there is no match.
        foreach(GameObject g in levelObjects)
        {
            if (g != null && g.name == strName)
            {
                go = g;
                break;
            }
        }

        return go;
    }

    public void SetBattleCameraEnable(bool enable)
    {
        if(battleCamera != null)
        {
            battleCamera.enabled = enable;
        }
    }

    public void MoveCameraPos(Vector3 pos, float camera_size, float duration)
    {
        if (cameraRootTrans == null)
            return;

        // Only one move away at a time: further calls are ignored until MoveCameraOriginalPos
        // clears the flag, so the saved original is not overwritten by an already-moved position.
        if (_camera_is_moved)
            return;

        _camera_is_moved = true;

        _originalCameraPos = cameraRootTrans.position;

        // Camera size means orthographicSize for an orthographic camera and fieldOfView for a
        // perspective one.
        if (battleCamera.camera.orthographic == true) {
            _originalCameraSize = battleCamera.camera.orthographicSize;
        } else {
            _originalCameraSize = battleCamera.camera.fieldOfView;
        }

        StartCoroutine(EMoveCameraPos(pos, camera_size,duration));
    }

    public void MoveCameraOriginalPos(float duration)
    {
        if (cameraRootTrans == null)
            return;

        // Clears the flag first, so a new MoveCameraPos may start right after this call.
        _camera_is_moved = false;

        StartCoroutine(EMoveCameraPos(_originalCameraPos, _originalCameraSize, duration));
    }

    Vector3 _originalCameraPos = Vector3.zero;
    float _originalCameraSize = 0;
    bool _camera_is_moved = false;

    IEnumerator EMoveCameraPos(Vector3 pos, float camera_size,float totalTime) {
        // Switches off battleCamera so its own logic doesn't fight the tween; the coroutine never
        // turns it back on, so SetBattleCameraEnable(true) must do that.
        battleCamera.enabled = false;
        float now = 0;
        var startPos = cameraRootTrans.position;
        var endPos = pos;
        var startSize = GetCameraSize();

        while (true) {
            // Uses unscaled time, so the move still plays while the game is paused.
            now += Time.unscaledDeltaTime;
            var rate = now / totalTime;


            // Lerp clamps rate to 1, so the last frame lands exactly on the target even when now
            // overshoots totalTime.
            cameraRootTrans.position = Vector3.Lerp(startPos, endPos, rate);
            SetCameraSize(Mathf.Lerp(startSize, camera_size, rate));

            if (now >= totalTime)
                break;

            yield return null;
        }
    }

    public void SetUIVisible(bool visible)
    {
        if (visible)
        {

            // Adds or removes the UI layer bit in the battle camera's culling mask, leaving every
            // other layer as it was.
            battleCamera.camera.cullingMask |= (1 << LayerMask.NameToLayer("UI"));


        }
        else
        {
            battleCamera.camera.cullingMask &= ~(1 << LayerMask.NameToLayer("UI"));
        }
    }

    public void SetCameraSize(float size)
    {
        if (battleCamera.camera.orthographic == true)
        {

            battleCamera.camera.orthographicSize = size;
        }
        else
        {
            battleCamera.camera.fieldOfView = size;
        }
    }

    public float GetCameraSize()
    {
        if (battleCamera.camera.orthographic == true)
        {
            return battleCamera.camera.orthographicSize;
        }
        else
        {
            return battleCamera.camera.fieldOfView;
        }
    }

    public void SetCameraAnimationEnable(bool enabled)
    {
        if (battleCamera.animator != null)
        {
            battleCamera.animator.enabled = enabled;
        }
    }

    public void EnterDimensionSpace()
    {
        // Swaps which of the two layers the camera draws: DimensionSpace on and Ground off;
        // ExitDimensionSpace reverses both bits.
        battleCamera.camera.cullingMask |= (1 << LayerMask.NameToLayer("DimensionSpace"));
        battleCamera.camera.cullingMask &= ~(1 << LayerMask.NameToLayer("Ground"));
    }

    public void ExitDimensionSpace()
    {
        battleCamera.camera.cullingMask |= (1 << LayerMask.NameToLayer("Ground"));
        battleCamera.camera.cullingMask &= ~(1 << LayerMask.NameToLayer("DimensionSpace"));
    }
}
