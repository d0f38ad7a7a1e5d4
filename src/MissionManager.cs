using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mission class/table, to get requested missions.
/// </summary>
public class Mission
{
    public MissionType type;
    public int amount;

    /// <summary>
    /// Added new mission for game.
    /// </summary>
    public Mission (int pAmount, MissionType missionType)
    {
        this.amount = pAmount;
        this.type = missionType;
    }
}

/// <summary>
/// Manager for game missions.
/// </summary>
public class MissionManager
{
    public static MissionManager Instance;
    /// <summary>
    /// List mission scores.
    /// </summary>
    public List<Mission> missionScores = new List<Mission>();
    
    /// <summary>
    /// Get and set Instance.
    /// </summary>
    public MissionManager ()
    {
        // Each new manager replaces Instance, so the most recently constructed one is the one
        // used.
        Instance = this;
    }

    /// <summary>
    /// Initialize mission scores.
    /// </summary>
    public void InitScore(List<Mission> missions)
    {
        missionScores.Clear();
        for(int i = 0; i < missions.Count; i++)
        {
            // Progress starts at zero, with one entry per requested mission type. A duplicated
            // type gets two entries, but Find only ever updates the first.
            Mission mission = new Mission(0, missions[i].type);
            missionScores.Add(mission);
        }
    }

    /// <summary>
    /// Add score based on to fulfill missionTypes.
    /// </summary>
    public void AddScore(int amount, MissionType missionType)
    {
        // Scores for a type with no progress entry are dropped.
        Mission mission = missionScores.Find(x => x.type == missionType);
        if(mission != null)
        {
            mission.amount += amount;
        }
    }

    /// <summary>
    /// Get Mission Type and it's amount.
    /// </summary>
    public Mission GetMission(MissionType missionType)
    {
        return missionScores.Find(x => x.type == missionType);
    }

    /// <summary>
    /// Check whether you have completed the mission.
    /// </summary>
    public bool IsWin()
    {
        // Targets come from LevelData.requestMissions and progress comes from missionScores, so
        // every requested type must have gone through InitScore first. An empty request list
        // counts as a win.
        foreach(Mission mission in LevelData.requestMissions)
        {
            if (GetMission(mission.type).amount < mission.amount) {
                return false;
            }    
        }
        return true;
    }
}
