using UnityEngine;


namespace Game.Overhead
{
	public class LightColorByHealth : MonoBehaviour
	{
		private Light lt;
		private Color fullHealthColor;
		private float fullHealthIntensity = 1f;

		public int currentAttachedDamage = 1;
		public float currentHealth = 5f;
		public int maxHealth = 5;
		private float pulsePeriod = 1f;
		public float pulsePeriodMin = 1f;
		public float healthCutoff = 0.5f;

		private void Start()
		{
			lt = GetComponent<Light>();

			fullHealthColor = lt.color;
			fullHealthIntensity = lt.intensity;
		}

		private void Update()
		{
			if (OverheadGameConstants.Instance && IWSharedData.Instance)
			{
				//get health from singletons
				maxHealth = OverheadGameConstants.Instance.SubmarineHealth;
				currentAttachedDamage = IWSharedData.Instance.NumberAttached;

				currentHealth = maxHealth - currentAttachedDamage;
				// The 0.01 floor keeps the health percentage above zero, so the pulse period
				// computed below stays positive.
				currentHealth = Mathf.Clamp(currentHealth, 0.01f, maxHealth);
			}


			//local percentage of health between 0.0 and 1.0
			float healthPercentage = currentHealth / maxHealth;

			//adjust color by health %
			Color c = fullHealthColor;
			if (healthPercentage > healthCutoff)
			{
				c = fullHealthColor;
			}
			else
			{
				c = Color.red;
				
				// Lower health pulses faster: 50% health gives a 5 s period, and 20% gives 2 s.
				pulsePeriod = healthPercentage / 0.1f;

				//don't go faster than tick rate
				if (pulsePeriod < pulsePeriodMin)
				{
					pulsePeriod = pulsePeriodMin;
				}
			}
			lt.color = c;

			//adjust intensity by health %
			//according to unity side, 8 is quite bright and went too bright at smaller nums
			float newMaxIntensity = Mathf.Clamp((1 - healthPercentage) * 8f, fullHealthIntensity, 8f);

			float newIntensity = fullHealthIntensity;
			if (healthPercentage <= healthCutoff)
			{
				//get normalized intensity value between 0 and 1
				float sample = Time.time / pulsePeriod * 2 * Mathf.PI;
				float lightControl = (Mathf.Cos(sample) * 0.5f + 0.5f);
				// The clamp holds the trough at full-health intensity, so the pulse never dims
				// below it.
				newIntensity = Mathf.Clamp(lightControl * newMaxIntensity, fullHealthIntensity, 8f);
			}
			lt.intensity = newIntensity;
		}
	}
}
