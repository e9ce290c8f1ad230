/*
 * Converts a server message describing which targets one card may pick into a plain struct: the
 * card tag, the allowed card targets, the allowed row targets, and a min/max count for each kind.
 * It copies row targets one by one into BattleFieldTargetInfo values only when the message carries
 * them.
 */
using System.Collections.Generic;
using SprotoType;
using Sproto;
using UnityEngine;

public struct BattleActionTargetForCard
{
	public int CardTag;
	public List<int> AvailableCardTargetList;
	public List<BattleFieldTargetInfo> AvailableFieldTargetList;
	public BattleActionLimit AvailableCardTargetLimit;
	public BattleActionLimit AvailableFieldTargetLimit;

	public BattleActionTargetForCard(SprotoType.s2c.gameplay_avilable_action.target_for_card info)
	{
		CardTag = (int)info.card_tag;
		AvailableCardTargetList = Util.ConvertList(info.avilable_card_target, true);
		// The list is sized to the row count up front and starts with capacity zero when no rows
		// were sent, so the field list is empty but never null.
		AvailableFieldTargetList = new List<BattleFieldTargetInfo>(info.HasAvilable_row_target ? info.avilable_row_target.Count : 0);

		if(info.HasAvilable_row_target) {
			for(int i = 0, j = info.avilable_row_target.Count; i<j; i++) {
				var rowTargetInfo = info.avilable_row_target[i];
				AvailableFieldTargetList.Add(new BattleFieldTargetInfo(rowTargetInfo));
			}
		}
		// Both limits are built from the message's min and max counts for that target kind,
		// narrowed from the message's numeric type to int.
		AvailableCardTargetLimit = new BattleActionLimit((int)info.avilable_min_card_target_num, (int)info.avilable_max_card_target_num);
		AvailableFieldTargetLimit = new BattleActionLimit((int)info.avilable_min_row_target_num, (int)info.avilable_max_row_target_num);
	}
}
