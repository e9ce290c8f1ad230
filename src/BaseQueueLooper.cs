using System.Collections.Generic;

/// <summary>
/// 队列轮询: plays its entries in order. Each UpdateLooper starts the entries from the front up to
/// the first blocking one that is not done, and removes the entries that are done.
/// </summary>
public class BaseQueueLooper : IQueueLooper
{
    protected List<IQueueble> _queueDataList;
    // entries put to play next that have not started yet, kept in their order
    private List<IQueueble> _nextDataList = new List<IQueueble>();
    private HashSet<IQueueble> _startedDataSet = new HashSet<IQueueble>();

    public BaseQueueLooper()
    {
        _queueDataList = new List<IQueueble>();
    }

    public BaseQueueLooper(List<IQueueble> queueDataList)
    {
        _queueDataList = null != queueDataList ? new List<IQueueble>(queueDataList) : new List<IQueueble>();
    }

    public bool HasQueueData
    {
        get { return _queueDataList.Count > 0; }
    }

    public int QueueDataCount
    {
        get { return _queueDataList.Count; }
    }

    public IQueueble Peek()
    {
        return _queueDataList.Count > 0 ? _queueDataList[0] : null;
    }

    public IQueueble Dequeue(IQueueble data)
    {
        if (null == data || !_queueDataList.Remove(data))
        {
            return null;
        }
        _startedDataSet.Remove(data);
        data.OnDequeue();
        return data;
    }

    /// <summary>
    /// insert queues the entry after everything already queued; otherwise it goes right after the
    /// entries that are playing (and those put there before it), so it plays next.
    /// </summary>
    public void Enqueue(IQueueble data, bool insert)
    {
        if (null == data)
        {
            return;
        }
        if (insert)
        {
            _queueDataList.Add(data);
        }
        else
        {
            _queueDataList.Insert(GetInsertIndex(), data);
            _nextDataList.Add(data);
        }
    }

    /// <summary>
    /// The list keeps its order either way.
    /// </summary>
    public void Enqueue(List<IQueueble> data, bool insert)
    {
        if (null == data)
        {
            return;
        }
        if (insert)
        {
            _queueDataList.AddRange(data);
        }
        else
        {
            _queueDataList.InsertRange(GetInsertIndex(), data);
            _nextDataList.AddRange(data);
        }
    }

    /// <summary>
    /// Returns true once every entry is done and the queue is empty.
    /// </summary>
    public bool UpdateLooper()
    {
        int i = 0;
        while (i < _queueDataList.Count)
        {
            IQueueble data = _queueDataList[i];
            // Each entry is played once; one that stopped playing is not started again.
            if (_startedDataSet.Add(data) && !data.IsPlaying())
            {
                data.Play();
            }
            if (data.IsDone())
            {
                // Play or IsDone may have queued more entries, so the entry is removed by
                // reference; the next one then moves into slot i.
                Dequeue(data);
                continue;
            }
            if (data.IsBlockQueue())
            {
                break;
            }
            i++;
        }
        return _queueDataList.Count == 0;
    }

    private int GetInsertIndex()
    {
        int index = 0;
        _nextDataList.RemoveAll(d => !_queueDataList.Contains(d) || _startedDataSet.Contains(d));
        while (index < _queueDataList.Count && (_startedDataSet.Contains(_queueDataList[index]) || _nextDataList.Contains(_queueDataList[index])))
        {
            index++;
        }
        return index;
    }
}
