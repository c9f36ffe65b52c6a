using System;
using UnityEngine;

/// <summary>
/// A marked point of a level (player start, monster, NPC, mine, block, event or reborn point) and
/// the settings the level script reads from it. ToData and FromData copy the settings to and from
/// a plain value, so a script can keep or edit them apart from the scene object.
/// </summary>
public class LevelPoint : MonoBehaviour
{
    // The values are fixed on the Lua side (Lua_LevelPoint_LevelPointType).
    public enum LevelPointType
    {
        NONE = 0,
        PLAYER = 1,
        MONSTER = 2,
        NPC = 3,
        MINE = 4,
        BLOCK = 5,
        EVENT = 6,
        REBORN = 7,
    }

    [Serializable]
    public class MonsterItem
    {
    }

    public struct stPointData
    {
        public LevelPointType m_Type;
        public int m_Index;
        public bool m_Enable;
        public int m_Region;
        public int m_EntryID;
        public MonsterItem[] m_Monsters;
        public int m_NpcID;
        public int m_EvtID;
        public int m_MineID;
        public int m_GuardMonsterIndex;
        public int[] m_RebornFor;
    }

    public LevelPointType m_Type = LevelPointType.NONE;
    public int m_Index;
    public bool m_Enable = true;
    public int m_Region;
    public int m_EntryID;
    public MonsterItem[] m_Monsters;
    public int m_NpcID;
    public int m_EvtID;
    public int m_MineID;
    public int m_GuardMonsterIndex;
    public int[] m_RebornFor;

    public stPointData ToData()
    {
        stPointData data = new stPointData();
        data.m_Type = m_Type;
        data.m_Index = m_Index;
        data.m_Enable = m_Enable;
        data.m_Region = m_Region;
        data.m_EntryID = m_EntryID;
        data.m_Monsters = m_Monsters;
        data.m_NpcID = m_NpcID;
        data.m_EvtID = m_EvtID;
        data.m_MineID = m_MineID;
        data.m_GuardMonsterIndex = m_GuardMonsterIndex;
        data.m_RebornFor = m_RebornFor;
        return data;
    }

    public void FromData(stPointData data)
    {
        m_Type = data.m_Type;
        m_Index = data.m_Index;
        m_Enable = data.m_Enable;
        m_Region = data.m_Region;
        m_EntryID = data.m_EntryID;
        m_Monsters = data.m_Monsters;
        m_NpcID = data.m_NpcID;
        m_EvtID = data.m_EvtID;
        m_MineID = data.m_MineID;
        m_GuardMonsterIndex = data.m_GuardMonsterIndex;
        m_RebornFor = data.m_RebornFor;
    }
}
