/*
 * Event data holding a PlayerRecord, a long and an int, all set once in the constructor and read
 * through getters.
 */
using System;

// events
public sealed class RecordEventArgs : EventArgs
{
    private PlayerRecord _Player;
    private long _PlayerID;
    private int _TeamID;
    public RecordEventArgs(
        PlayerRecord player,
        long playerId, int teamId)
    {
        this._Player = player;
        this._PlayerID = playerId;
        this._TeamID = teamId;
    }

    public PlayerRecord GetRecord()
    {
        return this._Player;
    }

    /// <summary>
    /// Returns the playerId constructor argument.
    /// </summary>
    public long GetTimestamp()
    {
        return this._PlayerID;
    }

    /// <summary>
    /// Returns the teamId constructor argument.
    /// </summary>
    public int GetSequence()
    {
        return this._TeamID;
    }
}
