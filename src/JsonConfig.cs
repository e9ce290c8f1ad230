using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// Json配置表基类
/// The table is read from a json file, or from a TextAsset in an asset bundle loaded through
/// ResourceManager. When the bundle is already loaded the table is ready as soon as the
/// constructor returns; otherwise the bundle is loaded asynchronously (_loadBundleAsync) or the
/// table is read on the first access of ConfigData.
/// </summary>
public class JsonConfig
{
    protected bool _loadBundleAsync = true;

    string _configFilePath;
    string _configAB;
    string _assetName;
    bool _isLoading;
    JsonData _configData;

    public JsonConfig(string configFilePath)
    {
        _configFilePath = configFilePath;
        LoadConfig();
    }

    public JsonConfig(string configAB, string assetName)
    {
        _configAB = configAB;
        _assetName = assetName;
        LoadConfig();
    }

    /// <summary>
    /// 配置数据，未加载时尝试加载
    /// </summary>
    public JsonData ConfigData
    {
        get
        {
            if (null == _configData && !_isLoading)
            {
                LoadConfig();
            }
            return _configData;
        }
    }

    protected virtual void InitConfig(string rawJson)
    {
        _configData = JsonMapper.ToObject(rawJson);
    }

    void LoadConfig()
    {
        if (!string.IsNullOrEmpty(_configFilePath))
        {
            string path = Path.IsPathRooted(_configFilePath) ? _configFilePath : Path.Combine(Application.streamingAssetsPath, _configFilePath);
            if (!File.Exists(path))
            {
                DYLogger.LogError("load json config fail! file not found: " + path);
                return;
            }
            LoadJson(File.ReadAllText(path));
            return;
        }

        AssetBundleData bundleData = ResourceManager.Instance.GetAssetBundleData(_configAB);
        if (bundleData.IsDone)
        {
            LoadFromBundle(bundleData);
        }
        else if (_loadBundleAsync)
        {
            _isLoading = true;
            ResourceManager.Instance.LoadAssetBundleAsync(_configAB, LoadFromBundle);
        }
        else
        {
            DYLogger.LogError(string.Format("load json config fail! bundle {0} not loaded", _configAB));
        }
    }

    void LoadFromBundle(AssetBundleData bundleData)
    {
        _isLoading = false;
        TextAsset textAsset = null != bundleData ? bundleData.LoadAsset<TextAsset>(_assetName) : null;
        if (null == textAsset)
        {
            DYLogger.LogError(string.Format("load json config fail! asset {0} not found in {1}", _assetName, _configAB));
            return;
        }
        LoadJson(textAsset.text);
    }

    void LoadJson(string rawJson)
    {
        InitConfig(rawJson);
    }
}
