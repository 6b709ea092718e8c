using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UniRx;

namespace WeldaNex
{
	/// <summary>
	/// Web API: posts the parameters as a form to "appli/x/y.json" under the server URL of the
	/// settings and reads the reply {"header": {...}, "result": {...}} into the result class.
	/// </summary>
	public class SAWWWManagerBase<T> : SAManagerBase<T> where T : SAWWWManagerBase<T>
	{
		/// <summary>
		/// 全レスポンス共通のヘッダ。trkKpi はKPIトラッキングのビットフラグ
		/// </summary>
		public class Header
		{
			public int trkKpi;
		}

		/// <summary>
		/// 通信失敗（HTTPエラー、タイムアウトを含む通信エラー、読めないレスポンス）
		/// </summary>
		public class CallAPIException : Exception
		{
			public CallAPIException(string message) : base(message) { }
		}

		/// <summary>
		/// API_x_y.result → "appli/x/y.json"
		/// </summary>
		public static string GetAPIPath<TResult>()
		{
			string name = typeof(TResult).DeclaringType.Name.Substring("API_".Length);
			int split = name.IndexOf('_');
			return "appli/" + name.Substring(0, split) + "/" + name.Substring(split + 1) + ".json";
		}

		/// <summary>
		/// Each subscription makes one call; the result arrives on the engine's frame. A failed
		/// call gives CallAPIException.
		/// </summary>
		public IObservable<TResult> callWebAPIAsObservable<TResult>(string apiPath, Dictionary<string, string> apiParam)
		{
			return Observable.FromCoroutine<TResult>(observer => CallWebAPI(apiPath, apiParam, observer));
		}

		private IEnumerator CallWebAPI<TResult>(string apiPath, Dictionary<string, string> apiParam, IObserver<TResult> observer)
		{
			WWWForm form = new WWWForm();
			foreach (var param in apiParam)
			{
				form.AddField(param.Key, param.Value);
			}
			WWW www = new WWW(SAGameSettings.Instance.ServerUrl + apiPath, form);
			yield return www;
			if (!string.IsNullOrEmpty(www.error))
			{
				throw new CallAPIException(apiPath + ": " + www.error);
			}
			Header header;
			TResult result;
			try
			{
				JObject reply = JObject.Parse(www.text);
				header = reply["header"].ToObject<Header>();
				result = reply["result"].ToObject<TResult>();
			}
			catch (Exception ex)
			{
				throw new CallAPIException(apiPath + ": " + ex.Message);
			}
			// 全レスポンスのヘッダをKPIトラッカーへ
			SAKpiManagerBase.OnCallWebAPI(apiPath, apiParam, header);
			observer.OnNext(result);
			observer.OnCompleted();
		}
	}
}
