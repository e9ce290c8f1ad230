/*
 * Loads a per-language JSON message table, answers three-key text lookups from it and refreshes
 * registered LanguageText objects when the language changes. A singleton created on first access
 * holds the current language, the parsed JsonData and the registered text list. Every public Init
 * overload funnels into the private Init, which records the language, loads the file, and only on
 * success refreshes registered texts and dispatches event 10004. Lookups through GetMessageData
 * return nothing useful until a load has succeeded.
 */
using System;
using System.IO;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System.Text;

/// <summary>
/// 多语言管理模块
/// </summary>
public class LanguageManager : Manager
{
    private static LanguageManager _instance;
    /// <summary>
    /// 获取唯一实例
    /// </summary>
    public static LanguageManager Instance
    {
        get
        {
            // The instance is built on first access, and the private constructor keeps callers
            // from making others.
            if (_instance == null)
            {
                _instance = new LanguageManager();
            }

            return _instance;
        }
    }

    /// <summary>
    /// 语言类型
    /// </summary>
    LanguageType _curLanguageType;
    public LanguageType CurLanguageType
    {
        get { return _curLanguageType; }
    }

    private bool _inited = false;
    /// <summary>
    /// 语言文件数据缓存
    /// </summary>
    private JsonData _messageData = null;
    public JsonData MessageData
    {
        get { return _messageData; }
    }

    /// <summary>
    /// 已注册的多语言文本
    /// </summary>
    List<LanguageText> _cachedLanguageTextList = null;

    LanguageManager()
    {
    }

    /// <summary>
    /// 初始化，使用默认语言
    /// </summary>
    public override IManager Init()
    {
        // The bool result is discarded, so base.Init runs whether or not the default file loaded.
        Init(LanguageType.CHS);
        return base.Init();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="languageType">语言类型</param>
    /// <returns>是否初始化成功</returns>
    public bool Init(LanguageType languageType)
    {
        return Init(languageType, false);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public bool Init(LanguageType languageType, bool reloadScene)
    {
        bool ret = Init(GetLanguageFilePath(languageType), languageType);
        // The current scene is reloaded only when requested and the file actually loaded.
        if (reloadScene && ret)
            SceneManager.Instance.LoadSceneAsync(SceneManager.Instance.CurrentScene);
        return ret;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="languageFilePath">语言文件路径</param>
    /// <returns>是否初始化成功</returns>
    bool Init(string languageFilePath, LanguageType languageType)
    {
        // 加载配置项
        _curLanguageType = languageType;

        // _curLanguageType is already set here, so it changes even on failure, while _messageData
        // keeps the previous table (or null).
        if (LoadLanguageFile(languageFilePath))
        {
            _inited = true;
            // Registered texts are refreshed before the event fires, so listeners see updated
            // text.
            UpdateLanguageText();
            EventDispatcher.Instance.DispatchEvent(10004);
        }
        else{
            _inited = false;
            DYLogger.LogError("init languagefile fail!!");
        }

        return _inited;
    }

    /// <summary>
    /// 获取语言对应的数据
    /// </summary>
    public string GetMessageData(string messageDictName,string tag,string key)
    {
        string ret = string.Empty;
        // Before any successful load this returns an empty string, but bad keys or failed lookups
        // below return null, so callers face two different empty results.
        if (_messageData == null)
            return ret;

        if (string.IsNullOrEmpty(messageDictName) || string.IsNullOrEmpty(tag) || string.IsNullOrEmpty(key))
        {
            DYLogger.LogError(string.Format("can not have null key!!\nmessageDictName ={0}\ntag = {1}\nkey = {2}",messageDictName,tag,key));
            return null;
        }

        try
        {
            // Each key indexes one nesting level, e.g. ("ui","login","title") reads
            // _messageData["ui"]["login"]["title"]; any failure at any level is caught and logged.
            ret = _messageData[messageDictName][tag][key].ToString();
        }
        catch (Exception e)
        {
            DYLogger.LogError(string.Format("get messageData fail !!\nmessageDictName = {0}\ntag = {1}\nkey = {2}\nexception mesg = {3}\ntracback = {4}",messageDictName,tag,key, e.Message, e.StackTrace));
            return null;
        }

        return ret;
    }

    public void RegistLanguageText(LanguageText text)
    {
        if (_cachedLanguageTextList == null)
        {
            _cachedLanguageTextList = new List<LanguageText>();
        }

        // Duplicates are not checked, so a text registered twice is updated twice.
        _cachedLanguageTextList.Add(text);
    }

    public void UnregistLanguageText(LanguageText text)
    {
        if (_cachedLanguageTextList == null)
        {
            return;
        }

        // List.Remove drops only the first matching entry.
        _cachedLanguageTextList.Remove(text);
    }

    public string GetCultureInfoLanguageName(LanguageType type)
    {
        // Types not listed in the switch fall back to zh-CN.
        string retName = "zh-CN";
        switch (type)
        {
            case LanguageType.CHS:
                retName = "zh-CN";
                break;
            case LanguageType.CHT:
                retName = "zh-HK";
                break;
            case LanguageType.JAP:
                retName = "ja-JP";
                break;
            default:
                break;
        }

        return retName;
    }

    void UpdateLanguageText()
    {
        if (_cachedLanguageTextList == null)
        {
            return;
        }

        // Iterating backwards lets RemoveAt prune null entries without skipping the next item.
        for (int i = _cachedLanguageTextList.Count - 1; i >= 0; --i)
        {
            if ( _cachedLanguageTextList[i] == null )
            {
                _cachedLanguageTextList.RemoveAt( i );
                continue ;
            }

            _cachedLanguageTextList[i].UpdateText();
        }
    }

    /// <summary>
    /// 加载语言文件
    /// </summary>
    /// <param name="LanguageFilePath">语言文件路径</param>
    /// <returns>成功与否</returns>
    bool LoadLanguageFile(string LanguageFilePath)
    {
        string languageModelString;
        // In the editor the JSON is read straight from the disk path; elsewhere it comes from an
        // already loaded asset in the "common" group.
        if (Application.isEditor)
        {
            // read data from file
            using (FileStream fs = new FileStream(LanguageFilePath, FileMode.Open))
            {
                byte[] buffer = new byte[fs.Length];

                fs.Read(buffer, 0, buffer.Length);
                fs.Close();
                languageModelString = Encoding.UTF8.GetString(buffer);
            }
        }
        else
        {
            // The asset name is the file name minus extension, e.g. ".../language_chs.json" gives
            // "language_chs".
            string Name = Path.GetFileNameWithoutExtension(LanguageFilePath);
            UnityEngine.Object obj;
            obj = ResourceManager.Instance.GetLoadedAsset("common", Name);
            TextAsset textAssetObj = obj as TextAsset;
            languageModelString = textAssetObj.text;
            // The text has already been copied into languageModelString, so the asset can be
            // unloaded.
            Resources.UnloadAsset(textAssetObj);
        }

        // Empty text counts as failure and leaves _messageData unchanged.
        if (string.IsNullOrEmpty(languageModelString))
        {
            return false;
        }

        // convert string to json data
        _messageData = JsonMapper.ToObject(languageModelString);

        return true;
    }

    public static string GetLanguageFileName(LanguageType languageType)
    {
        // The enum name is lowercased, e.g. CHT gives "language_cht.json".
        return string.Format("{0}_{1}.json", "language", languageType.ToString().ToLower());
    }

    public static string GetLanguageFilePath(LanguageType languageType)
    {
        // e.g. JAP gives Application.dataPath + "/Game/Config/Language/language_jap.json".
        return string.Format("{0}/{1}{2}",Application.dataPath, "Game/Config/Language/", GetLanguageFileName(languageType));
    }
}
