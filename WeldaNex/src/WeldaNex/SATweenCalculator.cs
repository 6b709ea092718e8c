namespace WeldaNex
{
	/// <summary>
	/// イージング計算: rate (0..1) の経過に対する start から end までの値
	/// </summary>
	public static class SATweenCalculator
	{
		public enum EaseType
		{
			easeInOutBack,
		}

		public static float Calculate(EaseType easeType, float start, float end, float rate)
		{
			return start + (end - start) * Ease(easeType, rate);
		}

		static float Ease(EaseType easeType, float t)
		{
			// easeInOutBack: overshoots a little at both ends.
			const float s = 1.70158f * 1.525f;
			float u = t * 2f;
			if (u < 1f)
			{
				return u * u * ((s + 1f) * u - s) / 2f;
			}
			u -= 2f;
			return (u * u * ((s + 1f) * u + s) + 2f) / 2f;
		}
	}
}
