/*
 * Coordinates battle recording and replay through a lazily created singleton that owns one
 * generator and one player. Recording and playback are kept apart: starting either one logs an
 * error and returns while the other is active. The playback controls and status properties pass
 * straight through to the player, and Reset clears both after the base reset.
 */
using UnityEngine.UI;

public class BattleRecordMgr : Manager
{
    private bool _isInited;

    private static BattleRecordMgr _instance;

    private BattleRecordGenerator _recordGenerator;

    private BattleRecordPlayer _recordPlayer;

    /// <summary>
    /// The constructor is private, so the only instance comes from Instance; the generator and
    /// player exist before Init runs.
    /// </summary>
    private BattleRecordMgr()
    {
        _recordGenerator = new BattleRecordGenerator();
        _recordPlayer = new BattleRecordPlayer();
    }

    public bool IsInited
    {
        get { return _isInited; }
    }

    public static BattleRecordMgr Instance
    {
        get
        {
            // The object is created on first access rather than at Init, and later calls return
            // that same object.
            if (_instance == null)
            {
                _instance = new BattleRecordMgr();
            }

            return _instance;
        }
    }

    public BattleRecordPlayer RecordPlayer
    {
        get { return _recordPlayer; }
    }

    public bool IsRecording
    {
        get { return _recordGenerator.IsRecording; }
    }

    public bool IsPlaying
    {
        get { return _recordPlayer.IsPlaying; }
    }

    public bool IsBeginPlay
    {
        get { return _recordPlayer.IsBeginPlay; }
    }

    public int PlayingRecordPlayerID
    {
        get { return _recordPlayer.RecordPlayerID; }
    }

    public int PlayingRecordActionIndex
    {
        get { return _recordPlayer.CurRecordActionIndex; }
    }

    public override IManager Init()
    {
        // The flag is set before the player's Init runs, and only the player gets an Init call
        // here, not the generator.
        _isInited = true;
        _recordPlayer.Init();

        return base.Init();
    }

    public void StartBattleRecord()
    {
        if (IsPlaying)
        {
            DYLogger.LogError("StartBattleRecord fail! playing battle record now!");
            return;
        }

        _recordGenerator.BeginRecordBattleData();
    }

    public void FinishBattleRecord()
    {
        // Finishing when nothing is being recorded logs an error and leaves the generator
        // untouched.
        if (!IsRecording)
        {
            DYLogger.LogError("FinishBattleRecord fail! not recording battle now");
            return;
        }

        _recordGenerator.FinishRecordBattleData();
    }

    public void StartPlayBattleRecord(BattleRecordData record)
    {
        if (IsRecording)
        {
            DYLogger.LogError("StartPlayBattleRecord fail! recording battle now");
            return;
        }
        
        _recordPlayer.PlayBattleRecord(record);
    }

    public void PlayBattleRecord(bool play)
    {
        _recordPlayer.Play(play);
    }

    public bool PlayNextBattleRecord()
    {
        // Returns the player's result unchanged.
        return _recordPlayer.PlayNext();
    }

    public void SetBattleRecordAutoPlay(bool value)
    {
        _recordPlayer.SetAutoPlay(value);
    }

    public override void Reset()
    {
        // The base reset runs first, then the generator and the player are cleared.
        base.Reset();

        _recordGenerator.Reset();
        _recordPlayer.Reset();
    }
}
