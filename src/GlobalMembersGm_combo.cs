/// <summary>
/// Tracks one combo shared by all players. AddCombo records each hit, restarts a 30-update window
/// and drops a bonus item on each direct hit or on each eighth bullet hit, while UpdateCombo counts
/// the window down. When the window runs out with two or more hits, the count is shown as digit
/// effects, and the score and count go to the player in combo_1st before ClrCombo resets
/// everything.
/// </summary>
public static class GlobalMembersGm_combo
{
	public static COMBO_CTRL G_ComboCtrl = default(COMBO_CTRL);
	
	public static void SetComboInit()
	{
		ClrCombo();
	}
	public static void AddCombo(int play, int mode, ref CHR_CTB cctb, int atrno)
	{
		_VECTOR_2D pos = new _VECTOR_2D();
		int create = 0;
		
		//アイテムの発生前を記憶しておく
		if (G_ComboCtrl.last_time == 0)
			G_ComboCtrl.combo_1st = (short)play;
		else
		{
			// From the second hit within the window the combo is worth 100, and combo_1st moves to
			// the latest player unless atrno is 86–88.
			G_ComboCtrl.combo_score = 100;
			if (atrno > 88 || atrno < 86)
			G_ComboCtrl.combo_1st = (short)play;
		}
		
		//発生までの時間を与える
		G_ComboCtrl.last_time = 30;
		
		//コンボ回数を増やす
		G_ComboCtrl.combo_cnt++;
		
		if (mode == 0) //直接攻撃
		{
			G_ComboCtrl.combo_ix += 1;
			create = 1;
		}
		else //弾丸
		{
			G_ComboCtrl.combo_ixG++;
			if ((G_ComboCtrl.combo_ixG & 7) == 0)
			{
				G_ComboCtrl.combo_ix += 1;
				create = 1;
			}
		}
		
		if (create != 0)
		{
			int type;
			int combotype = G_ComboCtrl.combo_ix;
			// combo_ix is 1-based. Items 1–20 come from G_EneComboSBC, and later ones cycle
			// through the five G_EneComboSBC20 entries; for example, item 27 uses entry 26 % 5 =
			// 1.
			combotype--;
			if (combotype < 20) /* 20HIT未満 */
				type = GlobalMembersGm_param.G_EneComboSBC[combotype];
			else /* 20HIT越え */
			{
				combotype %= 5;
				type = GlobalMembersGm_param.G_EneComboSBC20[combotype];
			}
			
			GlobalMembersChrctrl.GetChrPos(ref cctb, ref pos);
			GlobalMembersGm_itemobj.SetItemObj(type, pos.x, pos.y);
		}
	}
	
	public static int GetCombo()
	{
		return G_ComboCtrl.combo_cnt;
	}
	
	public static void ClrCombo()
	{
		G_ComboCtrl.last_time = 0;
		G_ComboCtrl.combo_score = 0;
		G_ComboCtrl.combo_1st = 0;
		G_ComboCtrl.combo_cnt = 0;
		G_ComboCtrl.combo_ix = 0;
		G_ComboCtrl.combo_ixG = 0;
	}
	
	public static void UpdateCombo()
	{
		if (G_ComboCtrl.last_time != 0)
		{
			G_ComboCtrl.last_time--;
			if (G_ComboCtrl.last_time == 0)
			{
				// A lone hit is neither shown nor credited, but the state is cleared either way.
				if (G_ComboCtrl.combo_cnt >= 2)
				{
					short wp = G_ComboCtrl.combo_cnt;
					int col;
					int wb = wp;
					if (wp > 999)
						wb = 999;
					int pos;
					// The digit count sets where the label and the number go. For example, 123
					// gives col 3, the label at dx 424, and digits 1, 2, 3 at dx 64, 100, 136 with
					// atrno 41–43.
					if (wb >= 100)
					{
						col = 3;
						pos = 64;
					}
					else if (wb >= 10)
					{
						col = 2;
						pos = 84;
					}
					else
					{
						col = 1;
						pos = 104;
					}
					
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 65;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 9;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0x00100000;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = 316 + 36 * col;
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = 224;
					int ctbix = 0;
					GlobalMembersGm_efcobj.SetEfcObj(ref ctbix);
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = pos;
					if (col >= 3)
					{
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)(40 + (wb / 100));
						ctbix = 0;
						GlobalMembersGm_efcobj.SetEfcObj(ref ctbix);
						wb %= 100;
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx += 36;
					}
					if (col >= 2)
					{
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)(40 + (wb / 10));
						ctbix = 0;
						GlobalMembersGm_efcobj.SetEfcObj(ref ctbix);
						wb %= 10;
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx += 36;
					}
					GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)(40 + wb);
					ctbix = 0;
					GlobalMembersGm_efcobj.SetEfcObj(ref ctbix);
					
					GlobalMembersGm_sysobj.AddSysScore(G_ComboCtrl.combo_score, G_ComboCtrl.combo_1st);
					GlobalMembersGamemain.game_cnt_combo(G_ComboCtrl.combo_1st, G_ComboCtrl.combo_cnt);
				}
				ClrCombo();
			}
		}
	}
}
