/*
 * Shows a localized string on the sibling Text component, looked up by InterfaceTag and TextKey
 * through LanguageManager. Awake caches the Text, registers this instance with the manager and
 * fills the text at once. OnDestroy unregisters it, so the manager only holds live instances on
 * which it can call UpdateText. The "LanguageText" dictionary is tried first, with "GameMsg" as
 * the fallback.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent()]
[RequireComponent(typeof(Text))]
public class LanguageText : ImplMonoBehaviour
{
    public string InterfaceTag;
    public string TextKey;
    public Object[] TextParams;
    public LanguageText()
    {
    }
    Text _cachedText { get; set; }
    protected override void Awake()
    {
        base.Awake();
        _cachedText = GetComponent<Text>();
        LanguageManager.Instance.RegistLanguageText(this);
        UpdateText();
    }
    protected override void OnDestroy()
    {
        LanguageManager.Instance.UnregistLanguageText(this);
        base.OnDestroy();
    }
    public void UpdateText()
    {
        // If either key is empty, the Text keeps whatever it already shows.
        if (string.IsNullOrEmpty(InterfaceTag) || string.IsNullOrEmpty(TextKey)) return;
        string ret = string.Empty;
        if (!TryGetText("LanguageText", ref ret)) TryGetText("GameMsg", ref ret);
        // When neither dictionary has the key, the previous text stays in place rather than being
        // blanked.
        if (!string.IsNullOrEmpty(ret)) _cachedText.text = ret;
    }
    private bool TryGetText(string dicName, ref string ret)
    {
        ret = LanguageManager.Instance.GetMessageData(dicName, InterfaceTag, TextKey);
        // Formatting runs only for a found message with parameters; for example, "{0} won" with
        // one parameter inserts that object's string form.
        if (!string.IsNullOrEmpty(ret) && TextParams != null && TextParams.Length > 0) ret = string.Format(ret, TextParams);
        return !string.IsNullOrEmpty(ret);
    }
}
