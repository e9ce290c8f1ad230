using System.Collections.Generic;

/// <summary>
/// 队列轮询: plays its entries in order. Each UpdateLooper starts the entries from the front up to
/// the first blocking one that is not done, and removes the entries that are done.
/// </summary>
public class BaseQueueLooper : IQueueLooper
{
    protected List<IQueueble> _queueDataList;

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
        data.OnDequeue();
        return data;
    }

    /// <summary>
    /// insert puts the entry before every entry that has not started yet, so it plays next;
    /// otherwise it goes to the end.
    /// </summary>
    public void Enqueue(IQueueble data, bool insert)
    {
        if (null == data)
        {
            return;
        }
        if (insert)
        {
            _queueDataList.Insert(GetInsertIndex(), data);
        }
        else
        {
            _queueDataList.Add(data);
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
            _queueDataList.InsertRange(GetInsertIndex(), data);
        }
        else
        {
            _queueDataList.AddRange(data);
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
            if (!data.IsPlaying())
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
        while (index < _queueDataList.Count && _queueDataList[index].IsPlaying())
        {
            index++;
        }
        return index;
    }
}
