/*
 * Builds a single table that pairs each numeric message tag with a C# marker type and, where one
 * exists, a request and a response type, for the two message directions named c2s and s2c. Reading
 * the static Instance field for the first time runs the private constructor, whose calls pass each
 * pairing to static registration methods reached through ProtocolBase. The nested c2s classes use
 * tags 1 to 404 and the s2c classes use 1001 to 1376, so the number alone tells which side a
 * message belongs to. Each nested class also holds its tag as a Tag constant, and every one of
 * these equals the literal the constructor registers it with.
 */
using Sproto;
using SprotoType;

/// <summary>
/// Protocol adds no members of its own beyond the shared Instance, the constructor and the two
/// tag-holder classes; all registration work goes through methods it inherits from ProtocolBase.
/// </summary>
public class Protocol : ProtocolBase
{
    /// <summary>
    /// A static field initializer: the runtime builds this object once, before Instance is first
    /// read, so every registration below has run by the time any code reaches Protocol.Instance.
    /// Reading a nested Tag constant does not trigger it, because const values are copied into the
    /// reading code at compile time and touch no static state of Protocol.
    /// </summary>
    public static Protocol Instance = new Protocol();
    /// <summary>
    /// Private, so code outside Protocol cannot build a second instance and run these registration
    /// calls again. SetProtocol, SetRequest and SetResponse are called through the type name
    /// Protocol, which C# allows only for static members, so they work without any reference to the
    /// object being built; the instance exists to run them once.
    /// </summary>
    private Protocol()
    {
        // Every entry follows the same shape: SetProtocol with the nested marker type first, then
        // SetRequest and/or SetResponse with the SprotoType payload types, all under the same
        // literal tag. ack_hb gets only the first call, so tag 2 has a marker type and neither
        // payload type. The list is sorted by message name, not by tag, so search it by name.
        Protocol.SetProtocol<c2s.ack_hb>(2);
        // Tag 393 belongs to the numeric block 391 to 393 even though name order lists it second;
        // it registers both a request and a response type.
        Protocol.SetProtocol<c2s.client_complete_order>(393);
        // The payload types carry the SprotoType prefix because inside Protocol an unqualified c2s
        // always resolves to the nested class declared below, which has no request or response
        // members.
        Protocol.SetRequest<SprotoType.c2s.client_complete_order.request>(393);
        Protocol.SetResponse<SprotoType.c2s.client_complete_order.response>(393);
        // faction_war entries take 401 to 404, the highest client tags in the table; 401, 403 and
        // 404 each register both payload types.
        Protocol.SetProtocol<c2s.faction_war_attack_with_lp>(401);
        Protocol.SetRequest<SprotoType.c2s.faction_war_attack_with_lp.request>(401);
        Protocol.SetResponse<SprotoType.c2s.faction_war_attack_with_lp.response>(401);
        Protocol.SetProtocol<c2s.faction_war_fetch_log>(403);
        Protocol.SetRequest<SprotoType.c2s.faction_war_fetch_log.request>(403);
        Protocol.SetResponse<SprotoType.c2s.faction_war_fetch_log.response>(403);
        // Only SetResponse follows for 402: no request type is paired with this tag, unlike its
        // three faction_war neighbours.
        Protocol.SetProtocol<c2s.faction_war_sync_node_info>(402);
        Protocol.SetResponse<SprotoType.c2s.faction_war_sync_node_info.response>(402);
        Protocol.SetProtocol<c2s.faction_war_sync_special_node>(404);
        Protocol.SetRequest<SprotoType.c2s.faction_war_sync_special_node.request>(404);
        Protocol.SetResponse<SprotoType.c2s.faction_war_sync_special_node.response>(404);
        // 392 completes the middle of the payment block 391 to 393, with both a request and a
        // response type.
        Protocol.SetProtocol<c2s.fetch_payment_request_status>(392);
        Protocol.SetRequest<SprotoType.c2s.fetch_payment_request_status.request>(392);
        Protocol.SetResponse<SprotoType.c2s.fetch_payment_request_status.response>(392);
        // Client gameplay tags cover 201 to 211 with every number used, listed here by name so
        // they appear out of order (207, 202, 206, 205 ...). The server gameplay notices use 1201
        // to 1226, the same hundreds digit plus 1000.
        Protocol.SetProtocol<c2s.gameplay_assgin_card_position>(207);
        Protocol.SetRequest<SprotoType.c2s.gameplay_assgin_card_position.request>(207);
        Protocol.SetResponse<SprotoType.c2s.gameplay_assgin_card_position.response>(207);
        Protocol.SetProtocol<c2s.gameplay_change_init_card>(202);
        Protocol.SetRequest<SprotoType.c2s.gameplay_change_init_card.request>(202);
        Protocol.SetResponse<SprotoType.c2s.gameplay_change_init_card.response>(202);
        // 206 registers a response type only; in this block 201, 205, 209 and 211 share that
        // shape, while 202, 203, 204, 207, 208 and 210 register both a request and a response.
        Protocol.SetProtocol<c2s.gameplay_confirm_init_card>(206);
        Protocol.SetResponse<SprotoType.c2s.gameplay_confirm_init_card.response>(206);
        Protocol.SetProtocol<c2s.gameplay_continue>(205);
        Protocol.SetResponse<SprotoType.c2s.gameplay_continue.response>(205);
        Protocol.SetProtocol<c2s.gameplay_select_card>(208);
        Protocol.SetRequest<SprotoType.c2s.gameplay_select_card.request>(208);
        Protocol.SetResponse<SprotoType.c2s.gameplay_select_card.response>(208);
        // select_leader at 203 lines up with the s2c gameplay_require_select_leader at 1203 under
        // the plus-1000 numbering.
        Protocol.SetProtocol<c2s.gameplay_select_leader>(203);
        Protocol.SetRequest<SprotoType.c2s.gameplay_select_leader.request>(203);
        Protocol.SetResponse<SprotoType.c2s.gameplay_select_leader.response>(203);
        Protocol.SetProtocol<c2s.gameplay_select_row>(210);
        Protocol.SetRequest<SprotoType.c2s.gameplay_select_row.request>(210);
        Protocol.SetResponse<SprotoType.c2s.gameplay_select_row.response>(210);
        // 201 is the lowest client gameplay tag and, like the other response-only entries, gets no
        // SetRequest call.
        Protocol.SetProtocol<c2s.gameplay_standby>(201);
        Protocol.SetResponse<SprotoType.c2s.gameplay_standby.response>(201);
        Protocol.SetProtocol<c2s.gameplay_surrender>(209);
        Protocol.SetResponse<SprotoType.c2s.gameplay_surrender.response>(209);
        Protocol.SetProtocol<c2s.gameplay_use_card>(204);
        Protocol.SetRequest<SprotoType.c2s.gameplay_use_card.request>(204);
        Protocol.SetResponse<SprotoType.c2s.gameplay_use_card.response>(204);
        // gameplayer_win_current_game sorts after every gameplay_* name because its prefix is
        // longer, yet its tag 211 sits at the top of the gameplay block, so it is easy to miss
        // when scanning by tag.
        Protocol.SetProtocol<c2s.gameplayer_win_current_game>(211);
        Protocol.SetResponse<SprotoType.c2s.gameplayer_win_current_game.response>(211);
        // guide_* entries take 395 to 398, each with request and response types; no entry in the
        // table uses 394.
        Protocol.SetProtocol<c2s.guide_set_guide_all_finished>(396);
        Protocol.SetRequest<SprotoType.c2s.guide_set_guide_all_finished.request>(396);
        Protocol.SetResponse<SprotoType.c2s.guide_set_guide_all_finished.response>(396);
        Protocol.SetProtocol<c2s.guide_set_guide_enable>(395);
        Protocol.SetRequest<SprotoType.c2s.guide_set_guide_enable.request>(395);
        Protocol.SetResponse<SprotoType.c2s.guide_set_guide_enable.response>(395);
        Protocol.SetProtocol<c2s.guide_set_guide_index>(397);
        Protocol.SetRequest<SprotoType.c2s.guide_set_guide_index.request>(397);
        Protocol.SetResponse<SprotoType.c2s.guide_set_guide_index.response>(397);
        Protocol.SetProtocol<c2s.guide_set_guild_battle_level>(398);
        Protocol.SetRequest<SprotoType.c2s.guide_set_guild_battle_level.request>(398);
        Protocol.SetResponse<SprotoType.c2s.guide_set_guild_battle_level.response>(398);
        // matchmaking_auto_increase_energy takes 375, directly after the ranked block 371 to 374
        // rather than in a range of its own, and registers only a response type.
        Protocol.SetProtocol<c2s.matchmaking_auto_increase_energy>(375);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_auto_increase_energy.response>(375);
        // Normal matchmaking uses 321 to 324. begin_match at 321 is the only one of the four with
        // a request type; leave_match (322), confim_agree (323) and confim_reject (324) register
        // responses only. The matching s2c notices use 1321 to 1325.
        Protocol.SetProtocol<c2s.matchmaking_normal_begin_match>(321);
        Protocol.SetRequest<SprotoType.c2s.matchmaking_normal_begin_match.request>(321);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_normal_begin_match.response>(321);
        Protocol.SetProtocol<c2s.matchmaking_normal_confim_agree>(323);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_normal_confim_agree.response>(323);
        Protocol.SetProtocol<c2s.matchmaking_normal_confim_reject>(324);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_normal_confim_reject.response>(324);
        Protocol.SetProtocol<c2s.matchmaking_normal_leave_match>(322);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_normal_leave_match.response>(322);
        // Ranked repeats the normal layout shifted by 50: begin_match 371 with a request, then
        // leave 372, agree 373 and reject 374 response-only. Its s2c notices sit at 1351 to 1357,
        // while 1371 and 1372 are taken by msgserver.
        Protocol.SetProtocol<c2s.matchmaking_ranked_begin_match>(371);
        Protocol.SetRequest<SprotoType.c2s.matchmaking_ranked_begin_match.request>(371);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_ranked_begin_match.response>(371);
        Protocol.SetProtocol<c2s.matchmaking_ranked_confim_agree>(373);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_ranked_confim_agree.response>(373);
        Protocol.SetProtocol<c2s.matchmaking_ranked_confim_reject>(374);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_ranked_confim_reject.response>(374);
        Protocol.SetProtocol<c2s.matchmaking_ranked_leave_match>(372);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_ranked_leave_match.response>(372);
        // Tournament entries span 361 to 370, with no entry at 366. Unlike the normal and ranked
        // begin_match, tournament_begin_match (361) registers no request type, and every one of
        // the nine tournament entries is response-only.
        Protocol.SetProtocol<c2s.matchmaking_tournament_accept_selection>(368);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_accept_selection.response>(368);
        Protocol.SetProtocol<c2s.matchmaking_tournament_begin_match>(361);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_begin_match.response>(361);
        Protocol.SetProtocol<c2s.matchmaking_tournament_confim_agree>(363);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_confim_agree.response>(363);
        Protocol.SetProtocol<c2s.matchmaking_tournament_confim_reject>(364);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_confim_reject.response>(364);
        Protocol.SetProtocol<c2s.matchmaking_tournament_earn_reward>(370);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_earn_reward.response>(370);
        Protocol.SetProtocol<c2s.matchmaking_tournament_giveup_game>(369);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_giveup_game.response>(369);
        Protocol.SetProtocol<c2s.matchmaking_tournament_leave_match>(362);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_leave_match.response>(362);
        Protocol.SetProtocol<c2s.matchmaking_tournament_random_next_card>(367);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_random_next_card.response>(367);
        Protocol.SetProtocol<c2s.matchmaking_tournament_start_game>(365);
        Protocol.SetResponse<SprotoType.c2s.matchmaking_tournament_start_game.response>(365);
        // Both mission entries, 386 and 387, register request and response types; the only s2c
        // mission notice is at 1376, ten below 386 plus 1000.
        Protocol.SetProtocol<c2s.mission_earn_mission_reward>(386);
        Protocol.SetRequest<SprotoType.c2s.mission_earn_mission_reward.request>(386);
        Protocol.SetResponse<SprotoType.c2s.mission_earn_mission_reward.response>(386);
        Protocol.SetProtocol<c2s.mission_start_solo_game>(387);
        Protocol.SetRequest<SprotoType.c2s.mission_start_solo_game.request>(387);
        Protocol.SetResponse<SprotoType.c2s.mission_start_solo_game.response>(387);
        // msgserver_send_message_req takes 381 with both payload types; the two s2c msgserver
        // notices use 1371 and 1372.
        Protocol.SetProtocol<c2s.msgserver_send_message_req>(381);
        Protocol.SetRequest<SprotoType.c2s.msgserver_send_message_req.request>(381);
        Protocol.SetResponse<SprotoType.c2s.msgserver_send_message_req.response>(381);
        // payment_request_start opens the block at 391; together with 392 and 393 registered
        // above, all three payment entries carry both payload types.
        Protocol.SetProtocol<c2s.payment_request_start>(391);
        Protocol.SetRequest<SprotoType.c2s.payment_request_start.request>(391);
        Protocol.SetResponse<SprotoType.c2s.payment_request_start.response>(391);
        // Client relation tags fill 301 to 312 with no gap; the s2c relation notices use 1301 to
        // 1308. relation_del_friend exists in both directions as two different nested classes, c2s
        // at 305 and s2c at 1305, so the enclosing class is what tells them apart.
        Protocol.SetProtocol<c2s.relation_add_friend>(302);
        Protocol.SetRequest<SprotoType.c2s.relation_add_friend.request>(302);
        Protocol.SetResponse<SprotoType.c2s.relation_add_friend.response>(302);
        Protocol.SetProtocol<c2s.relation_add_friend_confirm>(303);
        Protocol.SetRequest<SprotoType.c2s.relation_add_friend_confirm.request>(303);
        Protocol.SetResponse<SprotoType.c2s.relation_add_friend_confirm.response>(303);
        Protocol.SetProtocol<c2s.relation_add_friend_refuse>(304);
        Protocol.SetRequest<SprotoType.c2s.relation_add_friend_refuse.request>(304);
        Protocol.SetResponse<SprotoType.c2s.relation_add_friend_refuse.response>(304);
        Protocol.SetProtocol<c2s.relation_del_friend>(305);
        Protocol.SetRequest<SprotoType.c2s.relation_del_friend.request>(305);
        Protocol.SetResponse<SprotoType.c2s.relation_del_friend.response>(305);
        // 312 and 309 (invite_join_req_cancel) are the two relation entries with a response but no
        // request; the other ten relation entries register both.
        Protocol.SetProtocol<c2s.relation_extend_clean_invition>(312);
        Protocol.SetResponse<SprotoType.c2s.relation_extend_clean_invition.response>(312);
        Protocol.SetProtocol<c2s.relation_extend_invate_game>(310);
        Protocol.SetRequest<SprotoType.c2s.relation_extend_invate_game.request>(310);
        Protocol.SetResponse<SprotoType.c2s.relation_extend_invate_game.response>(310);
        Protocol.SetProtocol<c2s.relation_extend_invite_join_confirm>(311);
        Protocol.SetRequest<SprotoType.c2s.relation_extend_invite_join_confirm.request>(311);
        Protocol.SetResponse<SprotoType.c2s.relation_extend_invite_join_confirm.response>(311);
        Protocol.SetProtocol<c2s.relation_invate_friend_for_game>(306);
        Protocol.SetRequest<SprotoType.c2s.relation_invate_friend_for_game.request>(306);
        Protocol.SetResponse<SprotoType.c2s.relation_invate_friend_for_game.response>(306);
        Protocol.SetProtocol<c2s.relation_invite_join_req_cancel>(309);
        Protocol.SetResponse<SprotoType.c2s.relation_invite_join_req_cancel.response>(309);
        Protocol.SetProtocol<c2s.relation_invite_join_req_confirm>(307);
        Protocol.SetRequest<SprotoType.c2s.relation_invite_join_req_confirm.request>(307);
        Protocol.SetResponse<SprotoType.c2s.relation_invite_join_req_confirm.response>(307);
        Protocol.SetProtocol<c2s.relation_invite_join_req_refuse>(308);
        Protocol.SetRequest<SprotoType.c2s.relation_invite_join_req_refuse.request>(308);
        Protocol.SetResponse<SprotoType.c2s.relation_invite_join_req_refuse.response>(308);
        Protocol.SetProtocol<c2s.relation_search_player>(301);
        Protocol.SetRequest<SprotoType.c2s.relation_search_player.request>(301);
        Protocol.SetResponse<SprotoType.c2s.relation_search_player.response>(301);
        // Shop tags fill 331 to 337. Request types exist for 331, 332, 333 and 335; 334, 336 and
        // 337 are response-only. The s2c shop notices use 1331 to 1335.
        Protocol.SetProtocol<c2s.shop_buy_card_package>(333);
        Protocol.SetRequest<SprotoType.c2s.shop_buy_card_package.request>(333);
        Protocol.SetResponse<SprotoType.c2s.shop_buy_card_package.response>(333);
        Protocol.SetProtocol<c2s.shop_buy_normal_item>(335);
        Protocol.SetRequest<SprotoType.c2s.shop_buy_normal_item.request>(335);
        Protocol.SetResponse<SprotoType.c2s.shop_buy_normal_item.response>(335);
        Protocol.SetProtocol<c2s.shop_buy_vip_during>(334);
        Protocol.SetResponse<SprotoType.c2s.shop_buy_vip_during.response>(334);
        Protocol.SetProtocol<c2s.shop_open_card_package>(331);
        Protocol.SetRequest<SprotoType.c2s.shop_open_card_package.request>(331);
        Protocol.SetResponse<SprotoType.c2s.shop_open_card_package.response>(331);
        // 336 and 337 both register only a response type, so neither message has a request payload
        // type to fill.
        Protocol.SetProtocol<c2s.shop_random_card_with_card_fragment>(336);
        Protocol.SetResponse<SprotoType.c2s.shop_random_card_with_card_fragment.response>(336);
        Protocol.SetProtocol<c2s.shop_random_rank4_card_with_card_fragment>(337);
        Protocol.SetResponse<SprotoType.c2s.shop_random_rank4_card_with_card_fragment.response>(337);
        Protocol.SetProtocol<c2s.shop_select_package_card>(332);
        Protocol.SetRequest<SprotoType.c2s.shop_select_package_card.request>(332);
        Protocol.SetResponse<SprotoType.c2s.shop_select_package_card.response>(332);
        // sync_time holds tag 1, the lowest in the table, and unlike ack_hb at 2 registers both a
        // request and a response type.
        Protocol.SetProtocol<c2s.sync_time>(1);
        Protocol.SetRequest<SprotoType.c2s.sync_time.request>(1);
        Protocol.SetResponse<SprotoType.c2s.sync_time.response>(1);
        // Client system tags cover 101 to 112 with every number used. system_earn_sign_reward
        // (110) is the only one without a request type. system_login (101) and system_token_login
        // (112) are separate tags, each with its own request and response types.
        Protocol.SetProtocol<c2s.system_add_personal_card_set>(102);
        Protocol.SetRequest<SprotoType.c2s.system_add_personal_card_set.request>(102);
        Protocol.SetResponse<SprotoType.c2s.system_add_personal_card_set.response>(102);
        Protocol.SetProtocol<c2s.system_compose_card>(105);
        Protocol.SetRequest<SprotoType.c2s.system_compose_card.request>(105);
        Protocol.SetResponse<SprotoType.c2s.system_compose_card.response>(105);
        Protocol.SetProtocol<c2s.system_decompose_card>(106);
        Protocol.SetRequest<SprotoType.c2s.system_decompose_card.request>(106);
        Protocol.SetResponse<SprotoType.c2s.system_decompose_card.response>(106);
        Protocol.SetProtocol<c2s.system_earn_sign_reward>(110);
        Protocol.SetResponse<SprotoType.c2s.system_earn_sign_reward.response>(110);
        Protocol.SetProtocol<c2s.system_login>(101);
        Protocol.SetRequest<SprotoType.c2s.system_login.request>(101);
        Protocol.SetResponse<SprotoType.c2s.system_login.response>(101);
        Protocol.SetProtocol<c2s.system_read_player_mail>(109);
        Protocol.SetRequest<SprotoType.c2s.system_read_player_mail.request>(109);
        Protocol.SetResponse<SprotoType.c2s.system_read_player_mail.response>(109);
        Protocol.SetProtocol<c2s.system_remove_mail>(108);
        Protocol.SetRequest<SprotoType.c2s.system_remove_mail.request>(108);
        Protocol.SetResponse<SprotoType.c2s.system_remove_mail.response>(108);
        Protocol.SetProtocol<c2s.system_remove_personal_card_set>(103);
        Protocol.SetRequest<SprotoType.c2s.system_remove_personal_card_set.request>(103);
        Protocol.SetResponse<SprotoType.c2s.system_remove_personal_card_set.response>(103);
        Protocol.SetProtocol<c2s.system_token_login>(112);
        Protocol.SetRequest<SprotoType.c2s.system_token_login.request>(112);
        Protocol.SetResponse<SprotoType.c2s.system_token_login.response>(112);
        Protocol.SetProtocol<c2s.system_tranform_dust_to_stone>(107);
        Protocol.SetRequest<SprotoType.c2s.system_tranform_dust_to_stone.request>(107);
        Protocol.SetResponse<SprotoType.c2s.system_tranform_dust_to_stone.response>(107);
        Protocol.SetProtocol<c2s.system_update_personal_card_set>(104);
        Protocol.SetRequest<SprotoType.c2s.system_update_personal_card_set.request>(104);
        Protocol.SetResponse<SprotoType.c2s.system_update_personal_card_set.response>(104);
        Protocol.SetProtocol<c2s.system_update_player_name>(111);
        Protocol.SetRequest<SprotoType.c2s.system_update_player_name.request>(111);
        Protocol.SetResponse<SprotoType.c2s.system_update_player_name.response>(111);
        // task_earn_daily_card_reward is the only client entry in the 35x range, with both payload
        // types under 351; the s2c numbers 1351 to 1357 belong to ranked matchmaking, so the
        // plus-1000 numbering does not match names here.
        Protocol.SetProtocol<c2s.task_earn_daily_card_reward>(351);
        Protocol.SetRequest<SprotoType.c2s.task_earn_daily_card_reward.request>(351);
        Protocol.SetResponse<SprotoType.c2s.task_earn_daily_card_reward.response>(351);
        // From here on every marker type comes from s2c and every tag is 1001 or above. No s2c
        // entry calls SetResponse; most call SetRequest, and the rest stop after SetProtocol.
        Protocol.SetProtocol<s2c.gameplay_enter_idle>(1207);
        Protocol.SetRequest<SprotoType.s2c.gameplay_enter_idle.request>(1207);
        // Server gameplay tags fill 1201 to 1226 with no gaps. The gameplay_log_* group takes
        // 1209, 1212, 1215 to 1220 and 1223 to 1226; 1221 and 1222 go to the show_time notices.
        Protocol.SetProtocol<s2c.gameplay_finish_operation>(1204);
        Protocol.SetRequest<SprotoType.s2c.gameplay_finish_operation.request>(1204);
        Protocol.SetProtocol<s2c.gameplay_game_complete>(1214);
        Protocol.SetRequest<SprotoType.s2c.gameplay_game_complete.request>(1214);
        Protocol.SetProtocol<s2c.gameplay_log_card_preform>(1223);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_card_preform.request>(1223);
        Protocol.SetProtocol<s2c.gameplay_log_change_fieldeffect>(1220);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_change_fieldeffect.request>(1220);
        Protocol.SetProtocol<s2c.gameplay_log_draw_card>(1212);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_draw_card.request>(1212);
        Protocol.SetProtocol<s2c.gameplay_log_endround>(1224);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_endround.request>(1224);
        Protocol.SetProtocol<s2c.gameplay_log_endturn>(1216);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_endturn.request>(1216);
        // gameplay_log_gamestart (1209) is the only server gameplay entry, among 1201 to 1226,
        // that gets no SetRequest call.
        Protocol.SetProtocol<s2c.gameplay_log_gamestart>(1209);
        Protocol.SetProtocol<s2c.gameplay_log_move_card>(1218);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_move_card.request>(1218);
        Protocol.SetProtocol<s2c.gameplay_log_open_card>(1226);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_open_card.request>(1226);
        Protocol.SetProtocol<s2c.gameplay_log_power_change>(1219);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_power_change.request>(1219);
        Protocol.SetProtocol<s2c.gameplay_log_startround>(1225);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_startround.request>(1225);
        Protocol.SetProtocol<s2c.gameplay_log_startturn>(1215);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_startturn.request>(1215);
        Protocol.SetProtocol<s2c.gameplay_log_use_card>(1217);
        Protocol.SetRequest<SprotoType.s2c.gameplay_log_use_card.request>(1217);
        // The three gameplay_notify_* entries are 1208, 1221 and 1222, each with a request type.
        Protocol.SetProtocol<s2c.gameplay_notify_autopassed>(1208);
        Protocol.SetRequest<SprotoType.s2c.gameplay_notify_autopassed.request>(1208);
        Protocol.SetProtocol<s2c.gameplay_notify_show_time_end>(1222);
        Protocol.SetRequest<SprotoType.s2c.gameplay_notify_show_time_end.request>(1222);
        Protocol.SetProtocol<s2c.gameplay_notify_show_time_start>(1221);
        Protocol.SetRequest<SprotoType.s2c.gameplay_notify_show_time_start.request>(1221);
        Protocol.SetProtocol<s2c.gameplay_player_surrender>(1213);
        Protocol.SetRequest<SprotoType.s2c.gameplay_player_surrender.request>(1213);
        // gameplay_require_confirm_init_card at 1202 lines up numerically with c2s
        // gameplay_change_init_card at 202, not with gameplay_confirm_init_card at 206.
        Protocol.SetProtocol<s2c.gameplay_require_confirm_init_card>(1202);
        Protocol.SetRequest<SprotoType.s2c.gameplay_require_confirm_init_card.request>(1202);
        Protocol.SetProtocol<s2c.gameplay_require_select_leader>(1203);
        Protocol.SetRequest<SprotoType.s2c.gameplay_require_select_leader.request>(1203);
        Protocol.SetProtocol<s2c.gameplay_response_to_event>(1211);
        Protocol.SetRequest<SprotoType.s2c.gameplay_response_to_event.request>(1211);
        Protocol.SetProtocol<s2c.gameplay_standby_complete>(1205);
        Protocol.SetRequest<SprotoType.s2c.gameplay_standby_complete.request>(1205);
        // gameplay_startup holds 1201, the first server gameplay tag; gameplay_standby_complete
        // holds 1205, while the c2s gameplay_standby it resembles by name is at 201.
        Protocol.SetProtocol<s2c.gameplay_startup>(1201);
        Protocol.SetRequest<SprotoType.s2c.gameplay_startup.request>(1201);
        Protocol.SetProtocol<s2c.gameplay_update_profile>(1206);
        Protocol.SetRequest<SprotoType.s2c.gameplay_update_profile.request>(1206);
        // gamplay_update_process_area (1210) sorts after every gameplay_* name because of its
        // spelling, so it stands apart from the other 12xx entries in this list.
        Protocol.SetProtocol<s2c.gamplay_update_process_area>(1210);
        Protocol.SetRequest<SprotoType.s2c.gamplay_update_process_area.request>(1210);
        // heartbeat at 1001 gets only SetProtocol, like c2s ack_hb at 2; neither message has a
        // payload type.
        Protocol.SetProtocol<s2c.heartbeat>(1001);
        // Each matchmaking mode uses five s2c notices in one pattern: enter_match_queue at base+1,
        // require_confirm_match +2, notify_match_status +3, cancel_confirm_match +4,
        // leave_match_queue +5. Only +2 and +3 register request types. Normal uses base 1320,
        // giving 1321 to 1325.
        Protocol.SetProtocol<s2c.matchmaking_normal_cancel_confirm_match>(1324);
        Protocol.SetProtocol<s2c.matchmaking_normal_enter_match_queue>(1321);
        Protocol.SetProtocol<s2c.matchmaking_normal_leave_match_queue>(1325);
        Protocol.SetProtocol<s2c.matchmaking_normal_notify_match_status>(1323);
        Protocol.SetRequest<SprotoType.s2c.matchmaking_normal_notify_match_status.request>(1323);
        Protocol.SetProtocol<s2c.matchmaking_normal_require_confirm_match>(1322);
        Protocol.SetRequest<SprotoType.s2c.matchmaking_normal_require_confirm_match.request>(1322);
        // Ranked has two notices the other modes lack, reset_energy at 1357 with no request type
        // and game_reward at 1356 with one; they sort between the normal and ranked names because
        // both start with matchmaking_notify_.
        Protocol.SetProtocol<s2c.matchmaking_notify_ranked_game_reset_energy>(1357);
        Protocol.SetProtocol<s2c.matchmaking_notify_ranked_game_reward>(1356);
        Protocol.SetRequest<SprotoType.s2c.matchmaking_notify_ranked_game_reward.request>(1356);
        // The ranked notices follow the shared pattern with base 1350: 1351 to 1355, with request
        // types only at 1352 and 1353.
        Protocol.SetProtocol<s2c.matchmaking_ranked_cancel_confirm_match>(1354);
        Protocol.SetProtocol<s2c.matchmaking_ranked_enter_match_queue>(1351);
        Protocol.SetProtocol<s2c.matchmaking_ranked_leave_match_queue>(1355);
        Protocol.SetProtocol<s2c.matchmaking_ranked_notify_match_status>(1353);
        Protocol.SetRequest<SprotoType.s2c.matchmaking_ranked_notify_match_status.request>(1353);
        Protocol.SetProtocol<s2c.matchmaking_ranked_require_confirm_match>(1352);
        Protocol.SetRequest<SprotoType.s2c.matchmaking_ranked_require_confirm_match.request>(1352);
        // Tournament notices use base 1360, giving 1361 to 1365, which matches the c2s tournament
        // block 361 to 370 under the plus-1000 numbering.
        Protocol.SetProtocol<s2c.matchmaking_tournament_cancel_confirm_match>(1364);
        Protocol.SetProtocol<s2c.matchmaking_tournament_enter_match_queue>(1361);
        Protocol.SetProtocol<s2c.matchmaking_tournament_leave_match_queue>(1365);
        Protocol.SetProtocol<s2c.matchmaking_tournament_notify_match_status>(1363);
        Protocol.SetRequest<SprotoType.s2c.matchmaking_tournament_notify_match_status.request>(1363);
        Protocol.SetProtocol<s2c.matchmaking_tournament_require_confirm_match>(1362);
        Protocol.SetRequest<SprotoType.s2c.matchmaking_tournament_require_confirm_match.request>(1362);
        // mission_notify_earn_exp_and_reward at 1376 is the highest tag in the table and the only
        // s2c mission entry; it registers a request type.
        Protocol.SetProtocol<s2c.mission_notify_earn_exp_and_reward>(1376);
        Protocol.SetRequest<SprotoType.s2c.mission_notify_earn_exp_and_reward.request>(1376);
        // Both msgserver notices, 1371 and 1372, register request types.
        Protocol.SetProtocol<s2c.msgserver_sync_message>(1371);
        Protocol.SetRequest<SprotoType.s2c.msgserver_sync_message.request>(1371);
        Protocol.SetProtocol<s2c.msgserver_sync_system_message>(1372);
        Protocol.SetRequest<SprotoType.s2c.msgserver_sync_system_message.request>(1372);
        // Server relation notices fill 1301 to 1308, each with a request type. Tags 1301 to 1305
        // follow 301 to 305 numerically, but only at 305 and 1305 (relation_del_friend) do the
        // names also match.
        Protocol.SetProtocol<s2c.relation_add_new_friend>(1301);
        Protocol.SetRequest<SprotoType.s2c.relation_add_new_friend.request>(1301);
        Protocol.SetProtocol<s2c.relation_del_friend>(1305);
        Protocol.SetRequest<SprotoType.s2c.relation_del_friend.request>(1305);
        Protocol.SetProtocol<s2c.relation_friend_invite_join_game_del>(1308);
        Protocol.SetRequest<SprotoType.s2c.relation_friend_invite_join_game_del.request>(1308);
        Protocol.SetProtocol<s2c.relation_init_friend_info>(1303);
        Protocol.SetRequest<SprotoType.s2c.relation_init_friend_info.request>(1303);
        Protocol.SetProtocol<s2c.relation_invite_join_req>(1306);
        Protocol.SetRequest<SprotoType.s2c.relation_invite_join_req.request>(1306);
        Protocol.SetProtocol<s2c.relation_player_refuse_invite>(1307);
        Protocol.SetRequest<SprotoType.s2c.relation_player_refuse_invite.request>(1307);
        Protocol.SetProtocol<s2c.relation_refresh_friend_req_list>(1302);
        Protocol.SetRequest<SprotoType.s2c.relation_refresh_friend_req_list.request>(1302);
        Protocol.SetProtocol<s2c.relation_update_player_friend_status>(1304);
        Protocol.SetRequest<SprotoType.s2c.relation_update_player_friend_status.request>(1304);
        // Shop notices fill 1331 to 1335, each with a request type.
        // shop_require_select_package_card at 1332 pairs numerically with c2s
        // shop_select_package_card at 332, and shop_notify_open_package_card at 1331 with c2s
        // shop_open_card_package at 331.
        Protocol.SetProtocol<s2c.shop_notify_card_package_price>(1333);
        Protocol.SetRequest<SprotoType.s2c.shop_notify_card_package_price.request>(1333);
        Protocol.SetProtocol<s2c.shop_notify_open_package_card>(1331);
        Protocol.SetRequest<SprotoType.s2c.shop_notify_open_package_card.request>(1331);
        Protocol.SetProtocol<s2c.shop_notify_shop_normal_item_info>(1335);
        Protocol.SetRequest<SprotoType.s2c.shop_notify_shop_normal_item_info.request>(1335);
        Protocol.SetProtocol<s2c.shop_notify_vip_price>(1334);
        Protocol.SetRequest<SprotoType.s2c.shop_notify_vip_price.request>(1334);
        Protocol.SetProtocol<s2c.shop_require_select_package_card>(1332);
        Protocol.SetRequest<SprotoType.s2c.shop_require_select_package_card.request>(1332);
        // system_error takes 1002 with a request type; the system notices fill 1002 to 1011,
        // directly after heartbeat at 1001.
        Protocol.SetProtocol<s2c.system_error>(1002);
        Protocol.SetRequest<SprotoType.s2c.system_error.request>(1002);
        // Name order scatters the system notices: 1009, 1005, 1011, 1008, 1003, 1010 and 1004
        // register request types here, while 1007 and 1006 at the end register none.
        Protocol.SetProtocol<s2c.system_notify_active_event_list>(1009);
        Protocol.SetRequest<SprotoType.s2c.system_notify_active_event_list.request>(1009);
        Protocol.SetProtocol<s2c.system_notify_last_card_reward_pool>(1005);
        Protocol.SetRequest<SprotoType.s2c.system_notify_last_card_reward_pool.request>(1005);
        Protocol.SetProtocol<s2c.system_notify_payment_reward>(1011);
        Protocol.SetRequest<SprotoType.s2c.system_notify_payment_reward.request>(1011);
        Protocol.SetProtocol<s2c.system_notify_player_avilable_payment>(1008);
        Protocol.SetRequest<SprotoType.s2c.system_notify_player_avilable_payment.request>(1008);
        Protocol.SetProtocol<s2c.system_notify_player_base_info>(1003);
        Protocol.SetRequest<SprotoType.s2c.system_notify_player_base_info.request>(1003);
        Protocol.SetProtocol<s2c.system_notify_player_evaluate_url>(1010);
        Protocol.SetRequest<SprotoType.s2c.system_notify_player_evaluate_url.request>(1010);
        Protocol.SetProtocol<s2c.system_notify_player_mail_box>(1004);
        Protocol.SetRequest<SprotoType.s2c.system_notify_player_mail_box.request>(1004);
        // 1007 gets only SetProtocol, so no request payload type is paired with it.
        Protocol.SetProtocol<s2c.system_notify_vip_daily_reward>(1007);
        // Last registration, also type-only; once the constructor returns, the field initializer
        // stores the finished object in Instance.
        Protocol.SetProtocol<s2c.system_require_player_name>(1006);
    }
    /// <summary>
    /// Holds one empty class per client-to-server message, used as a type argument to SetProtocol
    /// and as a holder for its Tag. Inside Protocol this name hides any other c2s, so the
    /// constructor has to spell the payload types with the SprotoType prefix.
    /// </summary>
    public class c2s
    {
        //ack_hb()(c2s);p=2
        public class ack_hb
        {
            /// <summary>
            /// Tag is const, so every use of it elsewhere is copied in at compile time; code that
            /// reads it must be recompiled when the value changes, and the constructor's literal 2
            /// must be changed alongside it.
            /// </summary>
            public const int Tag = 2;
        };
        //client_complete_order()(c2s);p=393
        public class client_complete_order
        {
            /// <summary>
            /// The constructor passes the literal 393 rather than this constant, so the two values
            /// only stay equal when both are edited together.
            /// </summary>
            public const int Tag = 393;
        };
        //faction_war_attack_with_lp()(c2s);p=401
        public class faction_war_attack_with_lp
        {
            public const int Tag = 401;
        };
        //faction_war_fetch_log()(c2s);p=403
        public class faction_war_fetch_log
        {
            public const int Tag = 403;
        };
        //faction_war_sync_node_info()
        public class faction_war_sync_node_info
        {
            /// <summary>
            /// Registered with a response type only; the other three faction_war tags also have
            /// request types.
            /// </summary>
            public const int Tag = 402;
        };
        //faction_war_sync_special_node()(c2s);p=404
        public class faction_war_sync_special_node
        {
            public const int Tag = 404;
        };
        //fetch_payment_request_status()(c2s);p=392
        public class fetch_payment_request_status
        {
            public const int Tag = 392;
        };
        //gameplay_assgin_card_position()(c2s);p=207
        public class gameplay_assgin_card_position
        {
            public const int Tag = 207;
        };
        //gameplay_change_init_card()(c2s);p=202
        public class gameplay_change_init_card
        {
            public const int Tag = 202;
        };
        //gameplay_confirm_init_card()
        public class gameplay_confirm_init_card
        {
            /// <summary>
            /// 206 has a response type and no request type, the same shape as 201, 205, 209 and
            /// 211.
            /// </summary>
            public const int Tag = 206;
        };
        //gameplay_continue()
        public class gameplay_continue
        {
            public const int Tag = 205;
        };
        //gameplay_select_card()(c2s);p=208
        public class gameplay_select_card
        {
            public const int Tag = 208;
        };
        //gameplay_select_leader()(c2s);p=203
        public class gameplay_select_leader
        {
            public const int Tag = 203;
        };
        //gameplay_select_row()(c2s);p=210
        public class gameplay_select_row
        {
            public const int Tag = 210;
        };
        //gameplay_standby()
        public class gameplay_standby
        {
            /// <summary>
            /// 201 is the lowest client gameplay tag; under the plus-1000 numbering its s2c
            /// neighbour is gameplay_startup at 1201.
            /// </summary>
            public const int Tag = 201;
        };
        //gameplay_surrender()
        public class gameplay_surrender
        {
            public const int Tag = 209;
        };
        //gameplay_use_card()(c2s);p=204
        public class gameplay_use_card
        {
            /// <summary>
            /// The similarly named s2c gameplay_log_use_card is a separate message with its own
            /// tag, 1217.
            /// </summary>
            public const int Tag = 204;
        };
        //gameplayer_win_current_game()
        public class gameplayer_win_current_game
        {
            /// <summary>
            /// 211 is the highest client gameplay tag, even though the name sorts this class last
            /// in the group.
            /// </summary>
            public const int Tag = 211;
        };
        //guide_set_guide_all_finished()(c2s);p=396
        public class guide_set_guide_all_finished
        {
            public const int Tag = 396;
        };
        //guide_set_guide_enable()(c2s);p=395
        public class guide_set_guide_enable
        {
            public const int Tag = 395;
        };
        //guide_set_guide_index()(c2s);p=397
        public class guide_set_guide_index
        {
            public const int Tag = 397;
        };
        //guide_set_guild_battle_level()(c2s);p=398
        public class guide_set_guild_battle_level
        {
            public const int Tag = 398;
        };
        //matchmaking_auto_increase_energy()(c2s);p=375
        public class matchmaking_auto_increase_energy
        {
            public const int Tag = 375;
        };
        //matchmaking_normal_begin_match()(c2s);p=321
        public class matchmaking_normal_begin_match
        {
            /// <summary>
            /// 321 is the only normal matchmaking tag with a request type.
            /// </summary>
            public const int Tag = 321;
        };
        //matchmaking_normal_confim_agree()(c2s);p=323
        public class matchmaking_normal_confim_agree
        {
            public const int Tag = 323;
        };
        //matchmaking_normal_confim_reject()(c2s);p=324
        public class matchmaking_normal_confim_reject
        {
            public const int Tag = 324;
        };
        //matchmaking_normal_leave_match()(c2s);p=322
        public class matchmaking_normal_leave_match
        {
            public const int Tag = 322;
        };
        //matchmaking_ranked_begin_match()(c2s);p=371
        public class matchmaking_ranked_begin_match
        {
            /// <summary>
            /// 371 is 321 plus 50, matching the shift between the normal and ranked client blocks.
            /// </summary>
            public const int Tag = 371;
        };
        //matchmaking_ranked_confim_agree()(c2s);p=373
        public class matchmaking_ranked_confim_agree
        {
            public const int Tag = 373;
        };
        //matchmaking_ranked_confim_reject()(c2s);p=374
        public class matchmaking_ranked_confim_reject
        {
            public const int Tag = 374;
        };
        //matchmaking_ranked_leave_match()(c2s);p=372
        public class matchmaking_ranked_leave_match
        {
            public const int Tag = 372;
        };
        //matchmaking_tournament_accept_selection()(c2s);p=368
        public class matchmaking_tournament_accept_selection
        {
            public const int Tag = 368;
        };
        //matchmaking_tournament_begin_match()(c2s);p=361
        public class matchmaking_tournament_begin_match
        {
            /// <summary>
            /// Unlike 321 and 371, tag 361 has no request type registered, so the three begin_match
            /// messages differ in shape as well as in tag.
            /// </summary>
            public const int Tag = 361;
        };
        //matchmaking_tournament_confim_agree()(c2s);p=363
        public class matchmaking_tournament_confim_agree
        {
            public const int Tag = 363;
        };
        //matchmaking_tournament_confim_reject()(c2s);p=364
        public class matchmaking_tournament_confim_reject{
            /// <summary>
            /// 364 keeps the reject-after-agree order seen in the other modes, 323/324 and 373/374.
            /// </summary>
            public const int Tag = 364;
        };
        //matchmaking_tournament_earn_reward()(c2s);p=370
        public class matchmaking_tournament_earn_reward
        {
            public const int Tag = 370;
        };
        //matchmaking_tournament_giveup_game()(c2s);p=369
        public class matchmaking_tournament_giveup_game
        {
            public const int Tag = 369;
        };
        //matchmaking_tournament_leave_match()(c2s);p=362
        public class matchmaking_tournament_leave_match
        {
            public const int Tag = 362;
        };
        //matchmaking_tournament_random_next_card()(c2s);p=367
        public class matchmaking_tournament_random_next_card
        {
            public const int Tag = 367;
        };
        //matchmaking_tournament_start_game()(c2s);p=365
        public class matchmaking_tournament_start_game
        {
            /// <summary>
            /// The next tournament tag in use is 367 (random_next_card); no class here holds 366.
            /// </summary>
            public const int Tag = 365;
        };
        //mission_earn_mission_reward()(c2s);p=386
        public class mission_earn_mission_reward
        {
            public const int Tag = 386;
        };
        //mission_start_solo_game()(c2s);p=387
        public class mission_start_solo_game
        {
            /// <summary>
            /// 387 is the higher of the two mission tags, both of which carry request and response
            /// types.
            /// </summary>
            public const int Tag = 387;
        };
        //msgserver_send_message_req()(c2s);p=381
        public class msgserver_send_message_req
        {
            public const int Tag = 381;
        };
        //payment_request_start()(c2s);p=391
        public class payment_request_start
        {
            public const int Tag = 391;
        };
        //relation_add_friend()
        public class relation_add_friend
        {
            public const int Tag = 302;
        };
        //relation_add_friend_confirm()(c2s);p=303
        public class relation_add_friend_confirm
        {
            public const int Tag = 303;
        };
        //relation_add_friend_refuse()
        public class relation_add_friend_refuse
        {
            public const int Tag = 304;
        };
        //relation_del_friend()(c2s);p=305
        public class relation_del_friend
        {
            public const int Tag = 305;
        };
        //relation_extend_clean_invition()
        public class relation_extend_clean_invition
        {
            public const int Tag = 312;
        };
        //relation_extend_invate_game()
        public class relation_extend_invate_game
        {
            public const int Tag = 310;
        };
        //relation_extend_invite_join_confirm()(c2s);p=311
        public class relation_extend_invite_join_confirm
        {
            public const int Tag = 311;
        };
        //relation_invate_friend_for_game()(c2s);p=306
        public class relation_invate_friend_for_game
        {
            public const int Tag = 306;
        };
        //relation_invite_join_req_cancel()
        public class relation_invite_join_req_cancel
        {
            public const int Tag = 309;
        };
        //relation_invite_join_req_confirm()(c2s);p=307
        public class relation_invite_join_req_confirm
        {
            public const int Tag = 307;
        };
        //relation_invite_join_req_refuse()(c2s);p=308
        public class relation_invite_join_req_refuse
        {
            public const int Tag = 308;
        };
        //relation_search_player()(c2s);p=301
        public class relation_search_player
        {
            /// <summary>
            /// 301 is the lowest relation tag and, like most relation entries, registers both
            /// payload types.
            /// </summary>
            public const int Tag = 301;
        };
        //shop_buy_card_package()(c2s);p=333
        public class shop_buy_card_package
        {
            public const int Tag = 333;
        };
        //shop_buy_normal_item()(c2s);p=335
        public class shop_buy_normal_item
        {
            public const int Tag = 335;
        };
        //shop_buy_vip_during()(c2s);p=334
        public class shop_buy_vip_during
        {
            public const int Tag = 334;
        };
        //shop_open_card_package()(c2s);p=331
        public class shop_open_card_package
        {
            public const int Tag = 331;
        };
        //shop_random_card_with_card_fragment()
        public class shop_random_card_with_card_fragment
        {
            public const int Tag = 336;
        };
        //shop_random_rank4_card_with_card_fragment()
        public class shop_random_rank4_card_with_card_fragment
        {
            public const int Tag = 337;
        };
        //shop_select_package_card()(c2s);p=332
        public class shop_select_package_card
        {
            public const int Tag = 332;
        };
        //sync_time()(c2s);p=1
        public class sync_time
        {
            /// <summary>
            /// Tag 1 is the smallest value in either direction.
            /// </summary>
            public const int Tag = 1;
        };
        //system_add_personal_card_set()(c2s);p=102
        public class system_add_personal_card_set
        {
            public const int Tag = 102;
        };
        //system_compose_card()(c2s);p=105
        public class system_compose_card
        {
            public const int Tag = 105;
        };
        //system_decompose_card()(c2s);p=106
        public class system_decompose_card
        {
            public const int Tag = 106;
        };
        //system_earn_sign_reward()(c2s);p=110
        public class system_earn_sign_reward
        {
            public const int Tag = 110;
        };
        //system_login()(c2s);p=101
        public class system_login
        {
            /// <summary>
            /// 101 opens the system block that runs without gaps to 112.
            /// </summary>
            public const int Tag = 101;
        };
        //system_read_player_mail()(c2s);p=109
        public class system_read_player_mail
        {
            public const int Tag = 109;
        };
        //system_remove_mail()(c2s);p=108
        public class system_remove_mail
        {
            public const int Tag = 108;
        };
        //system_remove_personal_card_set()(c2s);p=103
        public class system_remove_personal_card_set
        {
            public const int Tag = 103;
        };
        //system_token_login()(c2s);p=112
        public class system_token_login
        {
            /// <summary>
            /// 112 is the highest client system tag; this token path and the login at 101 each have
            /// their own request and response types.
            /// </summary>
            public const int Tag = 112;
        };
        //system_tranform_dust_to_stone()(c2s);p=107
        public class system_tranform_dust_to_stone
        {
            public const int Tag = 107;
        };
        //system_update_personal_card_set()(c2s);p=104
        public class system_update_personal_card_set
        {
            public const int Tag = 104;
        };
        //system_update_player_name()(c2s);p=111
        public class system_update_player_name
        {
            public const int Tag = 111;
        };
        //task_earn_daily_card_reward()(c2s);p=351
        public class task_earn_daily_card_reward
        {
            /// <summary>
            /// 351 is the last c2s class and the only client tag in the 35x range.
            /// </summary>
            public const int Tag = 351;
        };
    }

    /// <summary>
    /// Holds one empty class per server-to-client message. Tags here run from 1001 to 1376, above
    /// every c2s tag, so the two sets never overlap; adding a message here needs both a class and a
    /// SetProtocol call in the constructor, plus SetRequest if it has a request type.
    /// </summary>
    public class s2c
    {
        //gameplay_enter_idle()
        public class gameplay_enter_idle
        {
            /// <summary>
            /// 1207 registers a request type, like every other server gameplay tag except 1209.
            /// </summary>
            public const int Tag = 1207;
        }
        //gameplay_finish_operation()(s2c);p=1204
        public class gameplay_finish_operation
        {
            public const int Tag = 1204;
        }
        //gameplay_game_complete()(s2c);p=1214
        public class gameplay_game_complete
        {
            public const int Tag = 1214;
        }
        //gameplay_log_card_preform()(s2c);p=1223
        public class gameplay_log_card_preform
        {
            public const int Tag = 1223;
        }
        //gameplay_log_change_fieldeffect()
        public class gameplay_log_change_fieldeffect
        {
            public const int Tag = 1220;
        }
        //gameplay_log_draw_card()
        public class gameplay_log_draw_card
        {
            public const int Tag = 1212;
        }
        //gameplay_log_endround()
        public class gameplay_log_endround
        {
            public const int Tag = 1224;
        }
        //gameplay_log_endturn()(s2c);p=1216
        public class gameplay_log_endturn
        {
            public const int Tag = 1216;
        }
        //gameplay_log_gamestart()
        public class gameplay_log_gamestart
        {
            /// <summary>
            /// 1209 is the one server gameplay tag registered without a request type.
            /// </summary>
            public const int Tag = 1209;
        }
        //gameplay_log_move_card()(s2c);p=1218
        public class gameplay_log_move_card
        {
            public const int Tag = 1218;
        }
        //gameplay_log_open_card()(s2c);p=1226
        public class gameplay_log_open_card
        {
            public const int Tag = 1226;
        }
        //gameplay_log_power_change()
        public class gameplay_log_power_change
        {
            public const int Tag = 1219;
        }
        //gameplay_log_startround()
        public class gameplay_log_startround
        {
            public const int Tag = 1225;
        }
        //gameplay_log_startturn()
        public class gameplay_log_startturn
        {
            public const int Tag = 1215;
        }
        //gameplay_log_use_card()(s2c);p=1217
        public class gameplay_log_use_card
        {
            public const int Tag = 1217;
        }
        //gameplay_notify_autopassed()(s2c);p=1208
        public class gameplay_notify_autopassed
        {
            public const int Tag = 1208;
        }
        //gameplay_notify_show_time_end()(s2c);p=1222
        public class gameplay_notify_show_time_end
        {
            public const int Tag = 1222;
        }
        //gameplay_notify_show_time_start()(s2c);p=1221
        public class gameplay_notify_show_time_start
        {
            public const int Tag = 1221;
        }
        //gameplay_player_surrender()(s2c);p=1213
        public class gameplay_player_surrender
        {
            public const int Tag = 1213;
        }
        //gameplay_require_confirm_init_card()(s2c);p=1202
        public class gameplay_require_confirm_init_card
        {
            public const int Tag = 1202;
        }
        //gameplay_require_select_leader()(s2c);p=1203
        public class gameplay_require_select_leader
        {
            public const int Tag = 1203;
        }
        //gameplay_response_to_event()(s2c);p=1211
        public class gameplay_response_to_event
        {
            public const int Tag = 1211;
        }
        //gameplay_standby_complete()(s2c);p=1205
        public class gameplay_standby_complete
        {
            public const int Tag = 1205;
        }
        //gameplay_startup()(s2c);p=1201
        public class gameplay_startup
        {
            public const int Tag = 1201;
        }
        //gameplay_update_profile()(s2c);p=1206
        public class gameplay_update_profile
        {
            public const int Tag = 1206;
        }
        //gamplay_update_process_area()(s2c);p=1210
        public class gamplay_update_process_area
        {
            /// <summary>
            /// 1210 sits between gameplay_log_gamestart at 1209 and gameplay_response_to_event at
            /// 1211 by tag, though not in name order.
            /// </summary>
            public const int Tag = 1210;
        }
        //heartbeat()
        public class heartbeat
        {
            /// <summary>
            /// 1001 is the lowest s2c tag; system notices continue from 1002.
            /// </summary>
            public const int Tag = 1001;
        }
        //matchmaking_normal_cancel_confirm_match()
        public class matchmaking_normal_cancel_confirm_match
        {
            /// <summary>
            /// Cancel, enter and leave queue notices register no request type; this one is base
            /// 1320 plus 4.
            /// </summary>
            public const int Tag = 1324;
        }
        //matchmaking_normal_enter_match_queue()
        public class matchmaking_normal_enter_match_queue
        {
            public const int Tag = 1321;
        }
        //matchmaking_normal_leave_match_queue()
        public class matchmaking_normal_leave_match_queue
        {
            public const int Tag = 1325;
        }
        //matchmaking_normal_notify_match_status()(s2c);p=1323
        public class matchmaking_normal_notify_match_status
        {
            public const int Tag = 1323;
        }
        //matchmaking_normal_require_confirm_match()(s2c);p=1322
        public class matchmaking_normal_require_confirm_match
        {
            public const int Tag = 1322;
        }
        //matchmaking_notify_ranked_game_reset_energy()
        public class matchmaking_notify_ranked_game_reset_energy
        {
            /// <summary>
            /// 1357 is the highest ranked tag and has no request type.
            /// </summary>
            public const int Tag = 1357;
        }
        //matchmaking_notify_ranked_game_reward()(s2c);p=1356
        public class matchmaking_notify_ranked_game_reward
        {
            /// <summary>
            /// 1356 has a request type, unlike its neighbour 1357.
            /// </summary>
            public const int Tag = 1356;
        }
        //matchmaking_ranked_cancel_confirm_match()
        public class matchmaking_ranked_cancel_confirm_match
        {
            public const int Tag = 1354;
        }
        //matchmaking_ranked_enter_match_queue()
        public class matchmaking_ranked_enter_match_queue
        {
            public const int Tag = 1351;
        }
        //matchmaking_ranked_leave_match_queue()
        public class matchmaking_ranked_leave_match_queue
        {
            public const int Tag = 1355;
        }
        //matchmaking_ranked_notify_match_status()(s2c);p=1353
        public class matchmaking_ranked_notify_match_status
        {
            public const int Tag = 1353;
        }
        //matchmaking_ranked_require_confirm_match()(s2c);p=1352
        public class matchmaking_ranked_require_confirm_match
        {
            /// <summary>
            /// Base 1350 plus 2; require_confirm_match has a request type in all three modes.
            /// </summary>
            public const int Tag = 1352;
        }
        //matchmaking_tournament_cancel_confirm_match()
        public class matchmaking_tournament_cancel_confirm_match
        {
            public const int Tag = 1364;
        }
        //matchmaking_tournament_enter_match_queue()
        public class matchmaking_tournament_enter_match_queue
        {
            public const int Tag = 1361;
        }
        //matchmaking_tournament_leave_match_queue()
        public class matchmaking_tournament_leave_match_queue
        {
            public const int Tag = 1365;
        }
        //matchmaking_tournament_notify_match_status()(s2c);p=1363
        public class matchmaking_tournament_notify_match_status{
            public const int Tag = 1363;
        }
        //matchmaking_tournament_require_confirm_match()(s2c);p=1362
        public class matchmaking_tournament_require_confirm_match{
            public const int Tag = 1362;
        }
        //mission_notify_earn_exp_and_reward()(s2c);p=1376
        public class mission_notify_earn_exp_and_reward{
            /// <summary>
            /// 1376 is the highest tag in the table.
            /// </summary>
            public const int Tag = 1376;
        }
        //msgserver_sync_message()(s2c);p=1371
        public class msgserver_sync_message{
            public const int Tag = 1371;
        }
        //msgserver_sync_system_message()(s2c);p=1372
        public class msgserver_sync_system_message{
            public const int Tag = 1372;
        }
        //relation_add_new_friend()
        public class relation_add_new_friend
        {
            public const int Tag = 1301;
        }
        //relation_del_friend()(s2c);p=1305
        public class relation_del_friend
        {
            /// <summary>
            /// Same simple name as c2s.relation_del_friend at 305; code that refers to either must
            /// qualify it with c2s or s2c.
            /// </summary>
            public const int Tag = 1305;
        }
        //relation_friend_invite_join_game_del()(s2c);p=1308
        public class relation_friend_invite_join_game_del
        {
            public const int Tag = 1308;
        }
        //relation_init_friend_info()
        public class relation_init_friend_info
        {
            public const int Tag = 1303;
        }
        //relation_invite_join_req()(s2c);p=1306
        public class relation_invite_join_req
        {
            public const int Tag = 1306;
        }
        //relation_player_refuse_invite()
        public class relation_player_refuse_invite
        {
            public const int Tag = 1307;
        }
        //relation_refresh_friend_req_list()
        public class relation_refresh_friend_req_list
        {
            public const int Tag = 1302;
        }
        //relation_update_player_friend_status()
        public class relation_update_player_friend_status
        {
            public const int Tag = 1304;
        }
        //shop_notify_card_package_price()(s2c);p=1333
        public class shop_notify_card_package_price
        {
            public const int Tag = 1333;
        }
        //shop_notify_open_package_card()(s2c);p=1331
        public class shop_notify_open_package_card
        {
            public const int Tag = 1331;
        }
        //shop_notify_shop_normal_item_info()(s2c);p=1335
        public class shop_notify_shop_normal_item_info
        {
            public const int Tag = 1335;
        }
        //shop_notify_vip_price()
        public class shop_notify_vip_price
        {
            public const int Tag = 1334;
        }
        //shop_require_select_package_card()(s2c);p=1332
        public class shop_require_select_package_card
        {
            public const int Tag = 1332;
        }
        //system_error()(s2c);p=1002
        public class system_error
        {
            /// <summary>
            /// 1002 is the first of the system notices and registers a request type.
            /// </summary>
            public const int Tag = 1002;
        }
        //system_notify_active_event_list()(s2c);p=1009
        public class system_notify_active_event_list
        {
            public const int Tag = 1009;
        }
        //system_notify_last_card_reward_pool()(s2c);p=1005
        public class system_notify_last_card_reward_pool
        {
            public const int Tag = 1005;
        }
        //system_notify_payment_reward()(s2c);p=1011
        public class system_notify_payment_reward
        {
            public const int Tag = 1011;
        }
        //system_notify_player_avilable_payment()(s2c);p=1008
        public class system_notify_player_avilable_payment
        {
            public const int Tag = 1008;
        }
        //system_notify_player_base_info()(s2c);p=1003
        public class system_notify_player_base_info
        {
            public const int Tag = 1003;
        }
        //system_notify_player_evaluate_url()(s2c);p=1010
        public class system_notify_player_evaluate_url
        {
            public const int Tag = 1010;
        }
        //system_notify_player_mail_box()(s2c);p=1004
        public class system_notify_player_mail_box
        {
            public const int Tag = 1004;
        }
        //system_notify_vip_daily_reward()(s2c)
        public class system_notify_vip_daily_reward
        {
            /// <summary>
            /// 1007 has no request type registered.
            /// </summary>
            public const int Tag = 1007;
        }
        //system_require_player_name()(s2c);p=1006
        public class system_require_player_name
        {
            /// <summary>
            /// 1006 also has no request type; this is the last class in the s2c block.
            /// </summary>
            public const int Tag = 1006;
        }
        
    }
}
