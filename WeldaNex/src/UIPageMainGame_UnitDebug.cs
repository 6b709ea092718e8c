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

		Sender _sender;

		protected override IEnumerator UIInit()
		{
				_sender = GetSenderObject<Sender>();

				_nameLabel.text = _sender.Param.ITEM_NAME;
				MGManager.PrefabManager.get<SAResourceManager.SpritePair>("RES_ID_" + _sender.Param.ChrImgPath).SetSprite(_charaSpr);

				// Heroes use frame 00. Other units take the rank divided by 10, so rank 30 gives
				// "..._03".
				if(_sender.Param.IsHero)
						_frameSpr.spriteName = "MaingameScreen_thumb_frame_00";
				else
						_frameSpr.spriteName = "MaingameScreen_thumb_frame_0" + (_sender.Param.RARE_RANK / 10);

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
								_sender.Param.updateChrParam();
								ContentRoot.BackPage();
								break;
						case "btError_Poison":
								var item0 = SkillUtility.getSkillEffectInfoFromApplidataDB(20001);
								item0.PARAM_1 = 1;
								_sender.Param.AddStatusErrorClone(new StatusError0001.Entity(_sender.Param, item0));
								break;
						case "btError_Burn":
								var item1 = SkillUtility.getSkillEffectInfoFromApplidataDB(20003);
								item1.PARAM_1 = 3;
								_sender.Param.AddStatusErrorClone(new StatusError0003.Entity(_sender.Param, item1));
								break;
						case "btError_Sleep":
								var item2 = SkillUtility.getSkillEffectInfoFromApplidataDB(20006);
								item2.PARAM_1 = 6;
								_sender.Param.AddStatusErrorClone(new StatusError0006.Entity(_sender.Param, item2));
								break;
						case "btError_Slow":
								var item3 = SkillUtility.getSkillEffectInfoFromApplidataDB(20008);
								item3.PARAM_1 = 8;
								_sender.Param.AddStatusErrorClone(new StatusError0008.Entity(_sender.Param, item3));
								break;
						case "btError_NoMove":
								var item4 = SkillUtility.getSkillEffectInfoFromApplidataDB(20005);
								item4.PARAM_1 = 5;
								_sender.Param.AddStatusErrorClone(new StatusError0005.Entity(_sender.Param, item4));
								break;
						case "btError_NoAttack":
								var item5 = SkillUtility.getSkillEffectInfoFromApplidataDB(20004);
								item5.PARAM_1 = 4;
								_sender.Param.AddStatusErrorClone(new StatusError0004.Entity(_sender.Param, item5));
								break;
						case "btError_Stone":
								var item6 = SkillUtility.getSkillEffectInfoFromApplidataDB(20007);
								item6.PARAM_1 = 7;
								_sender.Param.AddStatusErrorClone(new StatusError0007.Entity(_sender.Param, item6));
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


		public class Sender : SAUIContentBase.SenderBase
		{
			public MGChrParam Param
			{
					get;
					set;
			}
		}
}
