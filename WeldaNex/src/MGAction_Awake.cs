/*
 * Plays a character's awakening. It waits for the owner to stand by, moves the camera and plays
 * the voice. It then switches to the awakened unit, either at once while a save is loading or
 * partway through a cut-in and awake motion. Finally it logs the event and resets the camera.
 */
using System.Collections;
using UnityEngine;

public class MGAction_Awake : MGActionBase
{
	public class Request : RequestBase
	{
		public Request(MGChrParam owner)
		{
			_owner = owner;
		}

		public override MGActionBase Create(GameObject gm)
		{
			var work = gm.AddComponent<MGAction_Awake>();
			work.Init(this);
			return work;
		}
	}
	Request _request;

	public MGAction_Awake()
	{
	}

	public void	Init(Request request)
	{
		_request = request;
	}

	protected override IEnumerator ActionUpDate()
	{
		// A dead owner skips everything, including the log and the mastery points.
		if (_request.Owner.IsDead)
		{
			yield break;
		}

		while (!_request.Owner.IsStandby())
		{
			yield return 0;
		}

		MGManager.StageInfo.set3dCameraMotion(_request.Owner.FieldNumber, _request.Owner.IsEnemy, 42);

		yield return MGManager.WaitTime(0.3f);

		_request.Owner.PlayVoice(MGDef.CHARA_VOICE.AWAKE);

		if (MGManager.SaveManager.IsSaveLoading)
		{
			_request.Owner.ChangeAwakeUnit();
		}
		else
		{
			var gm = CreateWork(MGManager.PrefabManager.get<GameObject>("RES_ID_MGOBJECT_AWAKECUTIN"), this.transform);

			MGObject_AwakeCutin work = gm.GetComponent<MGObject_AwakeCutin>() ;
			yield return StartCoroutine(work.SetTexture(MGManager.PrefabManager.get<Texture2D>("RES_ID_I" + _request.Owner.FILE_PATH + "_CUTIN")));

			_request.Owner.setMotionStatus(MGDef.CHARA3D_MOTION.AWAKE);

			bool isAwakeEnd = false;
			// The animation's AWAKE_CHANGE event swaps in the awakened unit, and AWAKE_END ends
			// the wait below; the loop waits on AWAKE_END alone.
			_request.Owner.setAnimationTriggerCallback((trg) =>
			{
				if (trg == MGAction_AnimationHelper.TRIGGER.AWAKE_CHANGE)
				{
					_request.Owner.ChangeAwakeUnit();
				}

				if (trg == MGAction_AnimationHelper.TRIGGER.AWAKE_END)
				{
					isAwakeEnd = true;
				}
			});
			while (!isAwakeEnd)
			{
				yield return 0;
			}
		}

		MGManager.LogManager.AddBattleLog(_request.Owner, null, "覚醒した", MGBattleLogManager.LOG_TYPE.AWAKE);

		// Mastery points are added only on the player's side.
		if (!_request.Owner.IsEnemy)
		{
			MGManager.MasteryManager.AddMasteryPoint(MGDef.MASTERY_DIV.AWAKE, Competition_Data.BattleType.PvP, 0);
		}
		yield return MGManager.WaitTime(0.2f);

		MGManager.StageInfo.reset3dCameraMotion();
		yield return MGManager.WaitTime(0.4f);

	}
}
