/*
 * Base for battle actions. A concrete action is added as a component, and Unity's Start runs its
 * ActionUpDate coroutine to the end, after which IsComplete turns true. The nested RequestBase
 * describes an action before it exists and builds it on a GameObject through Create.
 */
using UnityEngine;
using System.Collections;
using WeldaNex;

public abstract class MGActionBase : SACustomBehaviour
{
	private const float LABEL_HIGHT = 30f;

	protected bool _isExecute = false;
	protected bool _isAtkEnd = false; // 攻撃終了
	protected bool _isHit = false; // 攻撃ヒットフラグ

	private bool					_isComplete = false;
	private int						_hightReam = 0;

	public abstract class RequestBase
	{
		protected MGChrParam _owner;

		private int _uniqID;
		public int UniqID{get{return _uniqID;}}
		public MGChrParam Owner { get { return _owner; } }
		public void setUniqID(int id){_uniqID=id;}

		public abstract MGActionBase Create(GameObject gm);
	}	

	public bool IsComplete
	{
		get{ return _isComplete; }
	}

	IEnumerator Start()
	{
		yield return StartCoroutine(ActionUpDate());
		_isComplete = true;
	}

	/// <summary>
	/// Lets a subclass mark itself complete early; Start also sets the flag once ActionUpDate
	/// finishes.
	/// </summary>
	protected void Complete()
	{
		_isComplete = true;
	}

	protected abstract IEnumerator ActionUpDate();

	public static void PlayAttributeSound(MGChrParam trigger, MGChrParam target)
	{
		// A character with an empty effect path plays no sound.
		if (trigger.EffectFilePath == string.Empty)
		{
			return;
		}

		string key = string.Empty;

		MGDef.ATTRIBUTE_IMPACT impact = MGChrParam.CheckCompatibility(trigger, target);

		key = "RES_ID_SE_" + string.Format("{0:D3}", trigger.EffectFilePath);

		// A WEAK or STRONG compatibility result adds a suffix to the key; any other result keeps
		// the plain key.
		if (impact == MGDef.ATTRIBUTE_IMPACT.WEAK)
		{
			key += "_WEAK";
		}
		if (impact == MGDef.ATTRIBUTE_IMPACT.STRONG)
		{
			key += "_STRONG";
		}

		MGManager.PlaySound(key);
	}
}
