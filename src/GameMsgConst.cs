/// <summary>
/// Holds the names of the game, language, card and item text tables, the card and item tag
/// prefixes, and the Key enum of text fields.
/// </summary>
public static class GameMsgConst
{  
	public const string kGameMsgDicName = "GameMsg";            //游戏文本表
	public const string LanguageTextDicName = "LanguageText";

	public const string kCardMsgDicName = "CardMsg";            //卡牌文本表
	public const string kCardTagPrefix ="card_tag_";   

    public const string kItemMsgDicName = "ItemMsg";            //道具文本表
    public const string kItemTagPrefix = "item_tag_";         

    public enum Key
	{
		name,                 //名称
		desc,                 //描述
		passive,              //原文
		passive_name          //原文名称
	}
}
