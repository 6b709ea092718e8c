/*
 * Debug page that edits one unit. The opener passes a Sender whose Param is the live unit object.
 * UIInit fills the name, portrait, frame and three number fields from Param, then hooks the
 * fields' change handlers. Each handler parses its field, writes the stat back to Param and calls
 * updateChrParam. The buttons kill the unit, add a status ailment, clear ailments or go back.
 * Param is shared, so the debug menu picks up the changes when it refreshes its unit cells on
 * resume.
 */
using System.Collections.Generic;
using System.Collections;
using WeldaNex;
using UnityEngine;

/// <summary>
/// Debug editor for a single unit. Its edits are applied straight to the MGChrParam passed in
/// through Sender.
/// </summary>
public class UIPageMainGame_UnitDebug : UIAnimatorPageAppBase
{
		[SerializeField]
		UILabel _nameLabel;
		[SerializeField]
		UISprite _charaSpr;
		[SerializeField]
		UISprite _frameSpr;

		[SerializeField]
		UIInput _hpInput;
		[SerializeField]
		UIInput _atkInput;
		[SerializeField]
		UIInput _spdInput;

		/// <summary>
		/// Assigned in UIInit; every button and input handler below reads it.
		/// </summary>
		Sender _sender;

		protected override IEnumerator UIInit()
		{
				_sender = GetSenderObject<Sender>();

				_nameLabel.text = _sender.Param.ITEM_NAME;
				// The portrait's resource id is "RES_ID_" followed by the unit's ChrImgPath.
				MGManager.PrefabManager.get<SAResourceManager.SpritePair>("RES_ID_" + _sender.Param.ChrImgPath).SetSprite(_charaSpr);

				// Heroes use frame 00. Other units take the rank divided by 10, so rank 30 gives
				// "..._03".
				if(_sender.Param.IsHero)
						_frameSpr.spriteName = "MaingameScreen_thumb_frame_00";
				else
						_frameSpr.spriteName = "MaingameScreen_thumb_frame_0" + (_sender.Param.RARE_RANK / 10);

				// The HP field shows current HP, but SetHp writes the typed value to TOTAL_HP and
				// moves HpNow to it as well, so editing the field sets both to the same number.
				_hpInput.value = _sender.Param.HpNow.ToString();
				_atkInput.value = _sender.Param.TOTAL_ATTACK.ToString();
				_spdInput.value = _sender.Param.TOTAL_SPEED.ToString();
				
				// The change handlers are added after the initial values are set, so filling the
				// fields does not fire them.
				EventDelegate.Add(_hpInput.onChange, new EventDelegate.Callback(SetHp));
				EventDelegate.Add(_atkInput.onChange, new EventDelegate.Callback(SetAtk));
				EventDelegate.Add(_spdInput.onChange, new EventDelegate.Callback(SetSpd));

				yield return 0;
		}


		protected override void UIButtonClicked(UIButton btn)
		{
				switch (btn.name)
				{
						case "btBack":
								ContentRoot.BackPage();
								break;
						case "btKill":
								// Deals damage equal to the current HP to bring HP down to zero.
								_sender.Param.DamageHp(_sender.Param.HpNow, MGDef.ATTRIBUTE_IMPACT.NORMAL);
								// updateChrParam follows every stat change on this page; here it
								// runs before the page closes.
								_sender.Param.updateChrParam();
								ContentRoot.BackPage();
								break;
						case "btError_Poison":
								// Each ailment case follows the same steps: load a skill effect
								// entry by a fixed id, set its PARAM_1 to the matching status
								// code, then wrap it in the matching StatusError entity for this
								// unit. The id, the code and the entity class must be changed
								// together.
								var poisonInfo = SkillUtility.getSkillEffectInfoFromApplidataDB(20001);
								poisonInfo.PARAM_1 = (int)MGDef.SKILL.STATUSERROR_CODE.POISON;
								_sender.Param.AddStatusErrorClone(new StatusError0001.Entity(_sender.Param, poisonInfo));
								break;
						case "btError_Burn":
								var burnInfo = SkillUtility.getSkillEffectInfoFromApplidataDB(20003);
								burnInfo.PARAM_1 = (int)MGDef.SKILL.STATUSERROR_CODE.BURN;
								_sender.Param.AddStatusErrorClone(new StatusError0003.Entity(_sender.Param, burnInfo));
								break;
						case "btError_Sleep":
								var sleepInfo = SkillUtility.getSkillEffectInfoFromApplidataDB(20006);
								sleepInfo.PARAM_1 = (int)MGDef.SKILL.STATUSERROR_CODE.SLEEP;
								_sender.Param.AddStatusErrorClone(new StatusError0006.Entity(_sender.Param, sleepInfo));
								break;
						case "btError_Slow":
								var slowInfo = SkillUtility.getSkillEffectInfoFromApplidataDB(20008);
								slowInfo.PARAM_1 = (int)MGDef.SKILL.STATUSERROR_CODE.SLOW;
								_sender.Param.AddStatusErrorClone(new StatusError0008.Entity(_sender.Param, slowInfo));
								break;
						case "btError_NoMove":
								var noMoveInfo = SkillUtility.getSkillEffectInfoFromApplidataDB(20005);
								noMoveInfo.PARAM_1 = (int)MGDef.SKILL.STATUSERROR_CODE.NO_MOVE;
								_sender.Param.AddStatusErrorClone(new StatusError0005.Entity(_sender.Param, noMoveInfo));
								break;
						case "btError_NoAttack":
								var noAttackInfo = SkillUtility.getSkillEffectInfoFromApplidataDB(20004);
								noAttackInfo.PARAM_1 = (int)MGDef.SKILL.STATUSERROR_CODE.NO_ATTACK;
								_sender.Param.AddStatusErrorClone(new StatusError0004.Entity(_sender.Param, noAttackInfo));
								break;
						case "btError_Stone":
								var stoneInfo = SkillUtility.getSkillEffectInfoFromApplidataDB(20007);
								stoneInfo.PARAM_1 = (int)MGDef.SKILL.STATUSERROR_CODE.STONE;
								_sender.Param.AddStatusErrorClone(new StatusError0007.Entity(_sender.Param, stoneInfo));
								break;

						case "btError_Clear":
								_sender.Param.deleteStatusError(MGDef.SKILL.STATUSERROR_CODE.NONE);
								break;
				}
		}

		protected override void GNaviSetting()
		{
		}

		protected override void OnResumeEnd()
		{
		}

		void SetHp()
		{
				int hp;
				// Input that will not parse, such as an empty field while the user types, is
				// ignored.
				if (!int.TryParse(_hpInput.value, out hp)) return;
				_sender.Param.TOTAL_HP = hp;

				// Current HP is moved to the new value through damage or recovery rather than
				// being set directly.
				if(_sender.Param.HpNow > hp)
				{
						// For example, with HpNow 120 and an input of 80 this deals 40 damage;
						// with HpNow 50 the branch below recovers 30. Equal values change nothing.
						_sender.Param.DamageHp(_sender.Param.HpNow - hp, MGDef.ATTRIBUTE_IMPACT.NORMAL);
				}
				else if(_sender.Param.HpNow < hp)
				{
						_sender.Param.RecoveryHp(hp - _sender.Param.HpNow);
				}
				else
				{
				}

				_sender.Param.updateChrParam();
		}

		void SetAtk()
		{
				int atk;
				// Unparsable input is skipped here as in SetHp. Attack and speed have no
				// current-value counterpart, so they are assigned directly.
				if (!int.TryParse(_atkInput.value, out atk)) return;
				_sender.Param.TOTAL_ATTACK = atk;
				_sender.Param.updateChrParam();
		}

		void SetSpd()
		{
				int spd;
				if (!int.TryParse(_spdInput.value, out spd)) return;
				_sender.Param.TOTAL_SPEED = spd;
				_sender.Param.updateChrParam();
		}


		/// <summary>
		/// Carries only the unit to edit; the opener sets Param with an object initializer.
		/// </summary>
		public class Sender : SAUIContentBase.SenderBase
		{
			public MGChrParam Param
			{
					get;
					set;
			}
		}
}
