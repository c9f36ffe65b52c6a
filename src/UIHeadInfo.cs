/*
 * Shows one actor's head info: a health fill image, and a skill button with an image that can be
 * enabled together. When the skill is cast, it runs a Lua command built from m_ActorID.
 */
using UnityEngine;
using UnityEngine.UI;
using SLua;
using Sylania.Scripting;

[CustomLuaClass]
public class UIHeadInfo : MonoBehaviour
{
    #region Properties 
    #region UI
    // Player ID
    public int m_ActorID;
    // HPSlider
    public Image m_HPSlider;
    // Skill Button
    public Button m_SkillButton;
    // Image
    public Image m_Image;
    #endregion
    #endregion

    #region Functions
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetHPSliderValue(float fValue)
    {
        if (m_HPSlider)
        {
            // Image.fillAmount uses a 0 to 1 range, where 1 is a full bar.
            m_HPSlider.fillAmount = fValue;
        }
    }

    public void SetEnergySliderValue(float fValue)
    {
    }

    public void SetEnable(bool bEnable)
    {
        if (m_SkillButton)
        {
            m_SkillButton.interactable = bEnable;
        }
        if (m_Image)
        {
            // Disabling hides the image and also makes the button non-interactable.
            m_Image.gameObject.SetActive(bEnable);
        }
    }

    // Button Function
    public void CastSkill()
    {
        // Actor ID 7 gives the Lua text "battle_helper:tryCastUltimateSkill(7)", which DoString
        // then runs.
        string cmd = string.Format("battle_helper:tryCastUltimateSkill({0})", m_ActorID);

        SLuaHelper.DoString(null, cmd);
    }
    #endregion
}
